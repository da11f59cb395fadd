/*
 * Turns hex text such as "0x1A, 0x2b;" into the bytes 0x1A, 0x2B: "0x" prefixes and separators are
 * removed, then every two characters become one byte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AccuPocketCom
{
public static class hexConvert
{
   public static byte[] FromHexString(string str)
    {
        List<byte> NewArray = new List<byte>();
        // Case-sensitive: an "0X" prefix is kept, and its X then fails parsing.
        str = str.Replace("0x","");
        str = str.Replace(" ", "");
        str = str.Replace(",", "");
        str = str.Replace(";", "");
        
        // Checked after stripping, so "0x1A 0x2" fails here before any parsing.
        if ((str.Length % 2) != 0) throw new Exception("length must be a multiple of 2");

        for (int i = 0; i < str.Length; i += 2)
        {
            string hexStr = str.Substring(i, 2);
            try
            {
                NewArray.Add(byte.Parse(hexStr, NumberStyles.HexNumber));
            }
            catch (FormatException)
            {
                throw new Exception("\"" + hexStr + "\" is no hex-number");
            }
            catch (Exception)
            { throw; }
        }
        return NewArray.ToArray();
    }
}
}
