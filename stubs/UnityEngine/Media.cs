// Stand-in for the Unity engine's animation, audio and rendering components. They keep their state
// (clips, states, triggers, what plays) so that it can be seen; nothing is drawn or heard.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class AnimationState
    {
        public string name;
        public float speed = 1;
        public float normalizedTime;
        public bool enabled;
    }

    public class Animation : Behaviour, IEnumerable
    {
        private readonly Dictionary<string, AnimationClip> _clips = new Dictionary<string, AnimationClip>();
        private readonly Dictionary<string, AnimationState> _states = new Dictionary<string, AnimationState>();

        public AnimationClip clip;

        public AnimationState this[string name]
        {
            get { return _states.ContainsKey(name) ? _states[name] : null; }
        }

        public void AddClip(AnimationClip newClip, string newName)
        {
            _clips[newName] = newClip;
            _states[newName] = new AnimationState { name = newName };
            clip = clip ?? newClip;
        }

        public AnimationClip GetClip(string name)
        {
            return _clips.ContainsKey(name) ? _clips[name] : null;
        }

        /// <summary>
        /// Only marks the named state enabled and reports whether it exists. Unity's Play by
        /// default stops the other animations in the same layer, but here no other state is touched
        /// and normalizedTime never advances.
        /// </summary>
        public bool Play(string name)
        {
            if (!_states.ContainsKey(name))
            {
                return false;
            }
            _states[name].enabled = true;
            return true;
        }

        /// <summary>
        /// Stops the clip and rewinds it to its start.
        /// </summary>
        public void Stop(string name)
        {
            if (_states.ContainsKey(name))
            {
                _states[name].enabled = false;
                _states[name].normalizedTime = 0;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _states.Values.ToList().GetEnumerator();
        }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    public struct AnimatorStateInfo
    {
        public string stateName;
        public float normalizedTime;

        /// <summary>
        /// Compares the whole string with stateName. Unity also accepts the name with the layer's
        /// name in front, which fails here unless stateName holds that exact form.
        /// </summary>
        public bool IsName(string name)
        {
            return stateName == name;
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The triggers set so far, in order, so that they can be seen.
        /// </summary>
        public readonly List<string> triggers = new List<string>();
        public RuntimeAnimatorController runtimeAnimatorController;
        public AnimatorStateInfo currentState;
        public bool inTransition;

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return currentState;
        }

        public bool IsInTransition(int layerIndex)
        {
            return inTransition;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        private bool _playing;
        private float _startTime;

        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public float pitch = 1;
        public float dopplerLevel = 1;
        public float panStereo;

        public bool isPlaying
        {
            get { return _playing && clip != null && (loop || Time.time - _startTime < clip.length); }
        }

        public void Play()
        {
            _playing = true;
            _startTime = Time.time;
        }

        public void Stop()
        {
            _playing = false;
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Rigidbody : Component
    {
    }

    public class Rigidbody2D : Component
    {
    }
}
