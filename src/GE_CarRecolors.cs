/*
 * Describes per-car paint swatches as two sets of HSV offsets. It writes them, together with two
 * reference colors and their tolerances, into a car material's shader properties. GE_CarRecolors
 * holds the swatch list, and an out-of-range index gives black or does nothing. GE_CarColorSwatch
 * also turns each offset set into an RGB preview color.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GE_CarColorSwatch
{
    [Range(0, 1)]
    public float hue = 0;
    [Range(-1, 1)]
    public float saturation = 0; //-1 is 0
    [Range(-1,1)]
    public float valencey = 0; //-1 is 0

    [Range(0, 1)]
    [Space(10)]
    public float hue2 = 0;
    [Range(-1, 1)]
    public float saturation2 = 0; //-1 is 0
    [Range(-1, 1)]
    public float valencey2 = 0; //-1 is 0

    public Color GetSwatchColor1()
    {
        // Saturation and value are stored as offsets from full, so an offset of -1 maps to 0 and
        // an offset of 0 maps to 1.
        return HsvToRgb(new Vector3(hue, 1 + saturation, 1 + valencey));
    }
    public Color GetSwatchColor2()
    {
        return HsvToRgb(new Vector3(hue2, 1 + saturation2, 1 + valencey2));
    }

    Color HsvToRgb(Vector3 HSV)
    {
        // H scales hue into six sectors. C is the lowest channel, and Up and Down fall or rise
        // across a sector by the fractional part of H. Example: hue 0.5 with S and V both 1 gives
        // H 3, Up 1 and C 0, so the H<4 branch returns (0, 1, 1).
        var H = HSV.x * 6;
        var C = HSV.z * (1 - HSV.y);
        var Up = HSV.z * (1 - HSV.y * (H - Mathf.Floor(H)));
        var Down = HSV.z * (1 - HSV.y * (1 - (H - Mathf.Floor(H))));

        if (H < 1)
            return new Color(HSV.z, Down, C);
        if (H < 2)
            return new Color(Up, HSV.z, C);
        if (H < 3)
            return new Color(C, HSV.z, Down);
        if (H < 4)
            return new Color(C, Up, HSV.z);
        if (H < 5)
            return new Color(Down, C, HSV.z);

        return new Color(HSV.z, C, Up);
    }
}
[System.Serializable]
public class GE_CarRecolors
{
    public Color refColor = Color.clear;
    [Range(0, 1)]
    public float tolerance = 0.01f;
    public float bwTolerance = 0.01f;
    public Color refColor2 = Color.clear;
    [Range(0, 1)]
    public float tolerance2 = 0.01f;
    public float bwTolerance2 = 0.01f;

    public List<GE_CarColorSwatch> recolors;

    public int recolorsCount { get { return recolors.Count; } }

    public Color GetSwatchColor1(int index)
    {
        if (index < 0 || index >= recolorsCount)
            return Color.black;

        return recolors[index].GetSwatchColor1();
    }
    public Color GetSwatchColor2(int index)
    {
        if (index < 0 || index >= recolorsCount)
            return Color.black;

        return recolors[index].GetSwatchColor2();
    }

    public void SetPropertiesToMaterial(int index, Material m)
    {
        if (index < 0 || index >= recolorsCount)
            return;

        SetPropertiesToMaterial(recolors[index], m);
    }

    /// <summary>
    /// Sends the swatch's raw offsets to the shader, not the converted RGB. A null material logs an
    /// error and sets nothing.
    /// </summary>
    void SetPropertiesToMaterial(GE_CarColorSwatch recolor, Material m)
    {
        if (m == null)
        {
            Debug.LogError("Car material is null. Cannot recolor");
            return;
        }

        // The reference colors and tolerances are shared by every swatch in the list, so only the
        // hue, saturation and value properties differ between indices.
        m.SetColor("_Sample", refColor);
        m.SetFloat("_Tolerance", tolerance);
        m.SetFloat("_BWTolerance", bwTolerance);

        m.SetFloat("_Hue", recolor.hue);
        m.SetFloat("_Sat", recolor.saturation);
        m.SetFloat("_Val", recolor.valencey);

        m.SetColor("_Sample2", refColor2);
        m.SetFloat("_Tolerance2", tolerance2);
        m.SetFloat("_BWTolerance2", bwTolerance2);

        m.SetFloat("_Hue2", recolor.hue2);
        m.SetFloat("_Sat2", recolor.saturation2);
        m.SetFloat("_Val2", recolor.valencey2);
    }
}
