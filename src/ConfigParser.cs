/*
 * Builds a Config from a JSON array by position: element 0 holds the touch-slider switch, elements
 * 1 to 6 hold floats and elements 7 and 8 hold integers, each read from that element's "key"
 * member. Reordering the array assigns values to the wrong settings.
 */
using System;
using System.Globalization;
using LitJson;
public class ConfigParser :IParser<JsonData[]>
{
    #region IParser<JsonData[]> 成员

    /// <summary>
    /// Requires at least nine elements, each with a "key" member; a shorter array or a missing key
    /// makes the indexing fail.
    /// </summary>
    public Config Parse(JsonData[] configXml)
    {
        Config con = new Config();
        string strDropBTN = configXml[0]["key"].ToString();
        // Defaults to true, so only the exact text "false" turns the slider off; "False" or "0"
        // leave it on.
        con.__isOpenTouchAreaSlider = true;
        switch (strDropBTN)
        {
            case "true":
                con.__isOpenTouchAreaSlider = true;
                break;
            case "false":
                con.__isOpenTouchAreaSlider = false;
                break;
            default:
                break;
        }
        // Values are parsed with the invariant culture, so "0.5" reads the same on every device;
        // a non-numeric value throws instead of falling back.
        con.__fMusic = float.Parse(configXml[1]["key"].ToString(), CultureInfo.InvariantCulture);
        con.__fSound = float.Parse(configXml[2]["key"].ToString(), CultureInfo.InvariantCulture);
        con.__fNormalAttackRocker1 = float.Parse(configXml[3]["key"].ToString(), CultureInfo.InvariantCulture);
        con.__fClickAttackRocker1 = float.Parse(configXml[4]["key"].ToString(), CultureInfo.InvariantCulture);
        con.__fNormalAttackRocker2 = float.Parse(configXml[5]["key"].ToString(), CultureInfo.InvariantCulture);
        con.__fClickAttackRocker2 = float.Parse(configXml[6]["key"].ToString(), CultureInfo.InvariantCulture);

        // Unlike the floats above, this parses with the current culture; "3" gives 3, while "3.0"
        // or an empty value throws.
        con.__languageLevel = Int32.Parse(configXml[7]["key"].ToString());
        con.__exploreLevel = Int32.Parse(configXml[8]["key"].ToString());

        return con;
    }

    #endregion
}
