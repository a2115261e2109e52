/*
 * Stores and reads typed values in Unity PlayerPrefs as encoded text followed by '@' and a
 * checksum, through a shared instance. _Set picks an encoding from the value's runtime type:
 * integers become base-29 digits, floats encode only their integer part and keep the fraction as
 * text, and strings and other types have their UTF-8 bytes shuffled. _Get makes the same choice
 * from the default value's type, recomputes the checksum, and decodes only when it matches,
 * falling back to the default otherwise. The encode and decode helpers work in pairs and must stay
 * exact inverses.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Globalization;
public class CALVILIO_Preference
{
    /// <summary>
    /// Created by getInstance on first use and then reused.
    /// </summary>
    private static CALVILIO_Preference pCALVILIO_Pref;
    /// <summary>
    /// Digit table for the base-29 codes, where an index from 0 to 28 selects a character.
    /// _Decode_Int reads digits back as 0 to 9 and letters as 10 plus their distance from 'a', so
    /// this table's order must match that mapping. The key parameters of _Set and _Get hide this
    /// field inside those methods.
    /// </summary>
    private string key = "0123456789abcdefghijklmnopqrstuvwxyz";

    public CALVILIO_Preference()
    {

    }

    /// <summary>
    /// Returns the shared instance, creating it on the first call; the public constructor still
    /// allows separate instances, which read and write the same PlayerPrefs keys.
    /// </summary>
    public static CALVILIO_Preference getInstance()
    {

        if (pCALVILIO_Pref == null)
        {
            pCALVILIO_Pref = new CALVILIO_Preference();
        }
        return pCALVILIO_Pref;

    }

    /// <summary>
    /// Every branch writes one PlayerPrefs string of the form encoded@checksum, with the checksum
    /// in decimal. Nothing is flushed to disk here; _SaveAll does that.
    /// </summary>
    public void _Set<T>(string key, T value)
    {
        int tempCase = getDataType<T>(value);
        switch (tempCase)
        {
            case 0:
                long valueAsInt = Convert.ToInt64(value);
                string tempStr = _Encode_Int(valueAsInt);
                long crcValue = CRC(tempStr);
                tempStr = tempStr + "@" + crcValue.ToString();
                PlayerPrefs.SetString(key, tempStr);
                break;
            case 1:
                float valueAsFloat = Convert.ToSingle(value);
                tempStr = _Encode_Float(valueAsFloat);
                crcValue = CRC(tempStr);
                tempStr = tempStr + "@" + crcValue.ToString();
                PlayerPrefs.SetString(key, tempStr);
                break;
            case 2:
                string valueAsString = value.ToString();
                tempStr = _Encode_String(valueAsString);
                crcValue = CRC(tempStr);
                tempStr = tempStr + "@" + crcValue.ToString();
                PlayerPrefs.SetString(key, tempStr);
                break;
            default:
                string valueAsOtherThings = value.ToString();
                tempStr = _Encode_String(valueAsOtherThings);
                crcValue = CRC(tempStr);
                tempStr = tempStr + "@" + crcValue.ToString();
                PlayerPrefs.SetString(key, tempStr);
                break;
        }
    }

    /// <summary>
    /// The case follows the runtime type of defaulValue, so it must match the type used with _Set
    /// for the same key. A missing key reads as the text "Null", which a stored value never equals
    /// because it always contains '@'. A checksum mismatch also yields the default.
    /// </summary>
    public T _Get<T>(string key, T defaulValue)
    {
        T returnValue;
        int tempCase = getDataType<T>(defaulValue);
        switch (tempCase)
        {
            case 0:
                string tempStr = PlayerPrefs.GetString(key, "Null");
                long tempIInt = Convert.ToInt64(defaulValue);
                if(tempStr != "Null")
                {
                    string[] TempSplitedDataInfo = tempStr.Split('@');
                    string encodedStr = TempSplitedDataInfo[0];
                    string storedCrc = TempSplitedDataInfo[1];
                    long crcVal = CRC(encodedStr);
                    if(crcVal.ToString().Equals(storedCrc))
                    {
                        tempIInt = _Decode_Int(encodedStr);
                    }
                }
                // Convert.ChangeType turns the long back into T, so an int or short T can overflow.
                returnValue = (T)Convert.ChangeType(tempIInt, typeof(T));
                break;
            case 1:
                string tempFstr = PlayerPrefs.GetString(key, "Null");
                float tempFValue = Convert.ToSingle(defaulValue);
                if (tempFstr != "Null")
                {
                    string[] TempSplitedDataInfo = tempFstr.Split('@');
                    string encodedStr = TempSplitedDataInfo[0];
                    string storedCrc = TempSplitedDataInfo[1];
                    long crcVal = CRC(encodedStr);
                    if (crcVal.ToString().Equals(storedCrc))
                    {
                        tempFValue = _Decode_Float(encodedStr);
                    }
                }
                returnValue = (T)Convert.ChangeType(tempFValue, typeof(T));
                break;
            case 2:
                string tempSstr = PlayerPrefs.GetString(key, "Null");
                string tempSValue = Convert.ToString(defaulValue);
                if (tempSstr != "Null")
                {
                    // Splits at the last '@' because shuffled string bytes can themselves contain
                    // '@', while the checksum digits cannot.
                    int separatorIndex = tempSstr.LastIndexOf('@');
                    string encodedStr = tempSstr.Substring(0, separatorIndex);
                    string storedCrc = tempSstr.Substring(separatorIndex + 1);
                    long crcVal = CRC(encodedStr);
                    if (crcVal.ToString().Equals(storedCrc))
                    {
                        tempSValue = _Decode_String(encodedStr);
                    }
                }
                returnValue = (T)Convert.ChangeType(tempSValue, typeof(T));
                break;
            default:
                string tempOstr = PlayerPrefs.GetString(key, "Null");
                string tempOValue = Convert.ToString(defaulValue);
                if (tempOstr != "Null")
                {
                    string[] TempSplitedDataInfo = tempOstr.Split('@');
                    string encodedStr = TempSplitedDataInfo[0];
                    string storedCrc = TempSplitedDataInfo[1];
                    if (CRC(encodedStr).ToString().Equals(storedCrc))
                    {
                        tempOValue = _Decode_String(encodedStr);
                    }
                }
                returnValue = (T)Convert.ChangeType(tempOValue, typeof(T));
                break;
        }
        return returnValue;
    }

    public bool _isKey_AlreadyPresent(string key)
    {
        if (PlayerPrefs.HasKey(key))
            return true;

        return false;
    }

    public void _SaveAll()
    {
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Clears every PlayerPrefs key of the application, not only the keys written by this class.
    /// </summary>
    public void _deleteAll()
    {
        PlayerPrefs.DeleteAll();
    }

    public void _Delete_GivenKey(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }

    /// <summary>
    /// int, short and long share case 0 and are stored as Int64. Types not listed fall to case 3
    /// and are stored through ToString().
    /// </summary>
    private int getDataType<T>(T type)
    {
        // A null value throws here, because GetType is called on it.
        if (type.GetType() == typeof(int) || type.GetType() == typeof(short) || type.GetType() == typeof(long))
            return 0;
        else if (type.GetType() == typeof(string))
            return 2;
        else if (type.GetType() == typeof(float))
            return 1;
        return 3;
    }

    /// <summary>
    /// Logs a sample string, its encoded form and its decoded form to check the string round trip.
    /// </summary>
    public void _checkEndecode()
    {
        string str = "calvilio.sc.sample";
        Debug.Log("String : " + str);
        string encodedStr = _Encode_String(str);
        Debug.Log("encoded string : " + encodedStr);
        Debug.Log("decoded str: " + _Decode_String(encodedStr));
    }

    /// <summary>
    /// Writes base-29 digits least significant first. Example: 100 gives remainder 13 and quotient
    /// 3, the loop stops because 3 is not above 29, and then 3 is appended, so the result is
    /// key[13] followed by key[3]. The value 0 gives the single digit key[0].
    /// </summary>
    private string _Encode_Int(long value)
    {
        int _length = 29;
        string Result = string.Empty;
        if (value < 0)
        {
            Result = "-";
            // Math.Abs throws for long.MinValue.
            value = Math.Abs(value);
        }

        if (value >= 0)
        {
            long remainder = CALVILIO_CommonConstants.zero;
            do
            {
                remainder = value % _length;
                value = value / _length;

                Result += key.ElementAt((int)remainder);

            } while (value > _length);

            if (value > 0)
            {
                Result += key.ElementAt((int)value);
            }
        }

        return Result;
    }

    /// <summary>
    /// Adds each character's digit times 29 to the power of its position, matching the
    /// least-significant-first order, so the digits 13 and 3 give 13 + 3×29 = 100. A leading '-' is
    /// removed first and applied again at the end.
    /// </summary>
    private long _Decode_Int(string value)
    {
        bool isNegative = false;
        if (value.StartsWith("-"))
        {
            isNegative = true;
            value = value.Substring(1);
        }
        int _base = 29;
        int count = value.Length;
        int digit;
        long result = CALVILIO_CommonConstants.zero;
        for (int iterator = CALVILIO_CommonConstants.zero; iterator < count; iterator++)
        {
            if (char.IsDigit(value.ElementAt(iterator)) == false)
            {
                digit = value.ElementAt(iterator) - 97 + 10;
                result += (long)(digit * Math.Pow(_base, iterator));
            }
            else
            {
                result += (long)(int.Parse(string.Empty + value.ElementAt(iterator)) * Math.Pow(_base, iterator));
            }
            
        }

        if (isNegative)
        {
            result = -result;
        }

        return result;
    }

    /// <summary>
    /// Example: 2.5 has the text "2.5", its integer part 2 becomes key[2], and the result is key[2]
    /// followed by ".5". Whole values such as 100 have no '.', so the loop below encodes them the
    /// same way _Encode_Int does.
    /// </summary>
    private string _Encode_Float(float value)
    {
        int _length = 29;
        string Result = string.Empty;
        if (value < 0)
        {
            Result = "-";
            value = Math.Abs(value);
        }
        // Only the integer part is re-encoded; the fraction digits are kept as plain text after
        // the '.'. The value is written with the invariant culture, so the separator is always '.'.
        string floatText = value.ToString(CultureInfo.InvariantCulture);
        if (floatText.Contains("."))
        {
            string Value = floatText;
            string beforeDecimalValue = Value.Substring(CALVILIO_CommonConstants.zero, Value.IndexOf("."));
            string afterDecimalValue = Value.Substring(Value.IndexOf(".") + CALVILIO_CommonConstants.one, Value.Length - beforeDecimalValue.Length - CALVILIO_CommonConstants.one);
            Result += _Encode_Int(int.Parse(beforeDecimalValue));
            Result = Result + "." + afterDecimalValue;
        }
        else
        {
            if (value >= 0f)
            {
                int remainder = CALVILIO_CommonConstants.zero;
                do
                {
                    remainder = (int)(value % _length);
                    value = value / _length;

                    Result += key.ElementAt(remainder);

                } while (value > _length);

                if (value > 0)
                {
                    Result += key.ElementAt((int)(value));
                }
            }
        }
        return Result;
    }

    private float _Decode_Float(string value)
    {
        bool isNegative = false;
        if (value.StartsWith("-"))
        {
            isNegative = true;
            value = value.Substring(CALVILIO_CommonConstants.one);
        }

        int _base = 29;
        int count = value.Length;
        int digit;
        float result = CALVILIO_CommonConstants.zero;

        // With a '.', the number is rebuilt as the decoded integer part, '.', and the stored
        // fraction digits, then parsed. Without a '.', the digits are summed in base 29 as in
        // _Decode_Int.
        if (value.Contains("."))
        {
            string Value = string.Empty + value;
            string beforeDecimalValue = Value.Substring(CALVILIO_CommonConstants.zero, Value.IndexOf("."));
            string afterDecimalValue = Value.Substring(Value.IndexOf(".") + CALVILIO_CommonConstants.one, Value.Length - beforeDecimalValue.Length - CALVILIO_CommonConstants.one);
            long BeforeDecimalPart = _Decode_Int(beforeDecimalValue);
            string modifiedValue = BeforeDecimalPart + "." + afterDecimalValue;
            // float.Parse uses the invariant culture, matching the '.' written by _Encode_Float.
            result = float.Parse(modifiedValue, CultureInfo.InvariantCulture);
        }
        else
        {
            for (int iterator = CALVILIO_CommonConstants.zero; iterator < count; iterator++)
            {
                if (char.IsDigit(value.ElementAt(iterator)) == false)
                {
                    digit = value.ElementAt(iterator) - 97 + 10;
                    result += (int)(digit * Math.Pow(_base, iterator));
                }
                else
                {
                    result += (int)(int.Parse(string.Empty + value.ElementAt(iterator)) * Math.Pow(_base, iterator));
                }
            }
        }
        
        if (isNegative)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// The bytes are shuffled by _Encrypt_ByteArray and turned back into text as UTF-8;
    /// _Decode_String runs the same steps with _Decrypt_ByteArray.
    /// </summary>
    private string _Encode_String(string strValue)
    {
        byte[] array = System.Text.Encoding.UTF8.GetBytes(strValue);
        array = _Encrypt_ByteArray(array);
        strValue = System.Text.Encoding.UTF8.GetString(array);
        return strValue;
    }

    private string _Decode_String(string data)
    {
        byte[] array = System.Text.Encoding.UTF8.GetBytes(data);
        array = _Decrypt_ByteArray(array);
        data = System.Text.Encoding.UTF8.GetString(array);
        return data;
    }

    /// <summary>
    /// Reverses the bytes, then swaps each byte at an index of 29 or more with the byte 29 places
    /// earlier, in ascending order. Arrays of 29 bytes or fewer are only reversed.
    /// _ReverseGivenByteArray works in place, so the caller's array is changed too.
    /// </summary>
    private byte[] _Encrypt_ByteArray(byte[] array)
    {
        byte[] invertedArray = _ReverseGivenByteArray(array);

        int _length = 29;

        int endpos = array.Length;

        int startpos = _length;
        int digShifter = CALVILIO_CommonConstants.zero;
        for (int iterator = startpos; iterator < endpos; iterator++)
        {

            byte temp = invertedArray[digShifter];
            invertedArray[digShifter] = invertedArray[iterator];
            invertedArray[iterator] = temp;

            digShifter++;

        }

        return invertedArray;
    }

    /// <summary>
    /// Undoes _Encrypt_ByteArray by repeating its swaps in reverse order, from the last index down
    /// to 29, and then reversing. For 31 bytes, encryption swaps (0,29) and then (1,30); this
    /// method swaps (1,30) and then (0,29).
    /// </summary>
    private byte[] _Decrypt_ByteArray(byte[] array)
    {

        int _length = 29;

        int endpos = array.Length - CALVILIO_CommonConstants.one;

        int startpos = CALVILIO_CommonConstants.zero;
        startpos = endpos - _length;
        int shiftIterator = endpos;
        for (; startpos >= CALVILIO_CommonConstants.zero; startpos--)
        {
            byte temp = array[shiftIterator];
            array[shiftIterator] = array[startpos];
            array[startpos] = temp;
            shiftIterator--;
        }
        byte[] invertedArray = _ReverseGivenByteArray(array);
        return invertedArray;
    }

    /// <summary>
    /// Reverses in place and returns the same array; a null array gives null.
    /// </summary>
    private byte[] _ReverseGivenByteArray(byte[] array)
    {
        if (array == null)
            return null;

        for (int i = CALVILIO_CommonConstants.zero, j = array.Length - CALVILIO_CommonConstants.one; j > i; j--, i++)
        {
            byte temp = array[j];
            array[j] = array[i];
            array[i] = temp;
        }
        return array;
    }

    /// <summary>
    /// Computes an Adler-32 style checksum over the text with a fixed suffix appended: a sums the
    /// characters and b sums the running values of a, both modulo 65521, and the result packs b
    /// into the bits above a. Any change to the suffix or the formula makes every stored value fail
    /// the check in _Get and read as its default.
    /// </summary>
    private long CRC(string str)
    {
        str += "CALVILIO_StreetChaser04443554948";
        long MOD_Adler = 65521L;
        long a = 1L;
        long b = CALVILIO_CommonConstants.zero;
        int length = str.Length, index = CALVILIO_CommonConstants.zero;
        for (; index < length; index++)
        {
            long ch = str[index];
            a = (a + ch) % MOD_Adler;
            b = (b + a) % MOD_Adler;

        }
        long result = (b << 16) | a;
        return result;
    }
}
