/*
 * Star ratings in ascending order: OneStar is 0, FiveStar is 4.
 */
using UnityEngine;

    public enum EStartRatings
    {
        OneStar,
        TwoStar,
        ThreeStar,
        FourStar,
        FiveStar,
    }
