/// <summary>
/// Fade kinds; ScreenFader starts a fade only for Out and OutThenIn.
/// </summary>
public enum EFadeTypes
{
    In,
    Out,
    InThenOut,
    OutThenIn,
}
