/*
 * Converts between strings and numbers, booleans, vectors, quaternions and colours, plus arrays of
 * these split on a separator the caller chooses. Each scalar parser returns the caller's default
 * on a null or empty string. When parsing fails, it logs the exception message through
 * Debug.LogError and returns the default instead of throwing. Array parsers split the input and
 * pass every piece through the matching scalar parser, so one bad element becomes the default
 * while the others still parse. Vector3 and Quaternion writers join components with SEP_STR, the
 * comma that the Vector3, Quaternion and Color parsers split on, so written values read back.
 */
using System ;
using UnityEngine ;

public class ConvertHelper
{
    /// <summary>
    /// Component separator for Vector3, Quaternion and Color text; SEP_CHAR is taken from its first
    /// character, so joining and splitting always use the same character.
    /// </summary>
    static string SEP_STR = "," ;
    static char[] SEP_CHAR = new char[]{SEP_STR[0]} ;

    // string <=> others
    public static int StringToInt( string tempString, int defaultValue )
    {
        // Null or empty input returns defaultValue without logging; only text that reaches Convert
        // and fails is logged.
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        int ret = 0 ;
        try
        {
            // Only a lowercase "0x" prefix, after optional leading whitespace, switches to base
            // 16. Convert accepts that prefix in base 16, so "0x1F" gives 31. An uppercase "0X"
            // stays base 10, fails, and returns the default.
            int radix = 10 ;
            if ( tempString.TrimStart().StartsWith( "0x" ) )
                radix = 16 ;

            // In base 16 the digits are read as a 32-bit two's-complement pattern, so "0xFFFFFFFF"
            // returns -1. In base 10, a value outside the int range or text such as "1.5" throws,
            // and the catch returns the default.
            ret = Convert.ToInt32( tempString, radix ) ;
        }
        catch ( Exception e )
        {
            // Logs two lines: the exception text, then the input that failed.
            Debug.LogError( e.Message ) ;
            Debug.LogError( "Can not convert string:" + tempString + " to int." ) ;
            ret = defaultValue ;
        }

        return ret ;
    }

    public static int[] StringToIntArray( string tempString, int defaultValue, char separator )
    {
        int[] ret = null;
        // tempString must not be null, since Split is called on it directly. Each piece is parsed
        // on its own, so "1,,3" with defaultValue 0 gives {1, 0, 3} and logs nothing for the empty
        // piece.
        string[] stArry = tempString.Split(new char[] { separator });
        if (stArry.Length > 0)
        {
            ret = new int[stArry.Length];

            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = StringToInt(stArry[i], defaultValue);
            }
        }
        return ret;
    }

    public static uint StringToUInt( string tempString, uint defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        uint ret = 0 ;
        try
        {
            int radix = 10 ;
            if ( tempString.TrimStart().StartsWith( "0x" ) )
                radix = 16 ;

            // With the same hex rule, "0xFFFFFFFF" gives 4294967295, while a negative decimal such
            // as "-1" throws OverflowException and returns the default.
            ret = Convert.ToUInt32( tempString, radix ) ;
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message );
            ret = defaultValue ;
        }

        return ret ;
    }

    public static uint[] StringToUIntArray( string tempString, uint defaultValue, char separator )
    {
        uint[] ret = null;
        string[] stArry = tempString.Split(new char[] { separator });
        if (stArry.Length > 0)
        {
            ret = new uint[stArry.Length];

            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = StringToUInt(stArry[i], defaultValue);
            }
        }
        return ret;
    }

    public static long StringToInt64( string tempString, long defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        long ret = 0 ;
        try
        {
            int radix = 10 ;
            if ( tempString.TrimStart().StartsWith( "0x" ) )
                radix = 16 ;

            // Same rules at 64 bits: "0xFFFFFFFFFFFFFFFF" gives -1.
            ret = Convert.ToInt64( tempString, radix ) ;
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            ret = defaultValue ;
        }

        return ret ;
    }

    public static long[] StringToInt64Array( string tempString, long defaultValue, char separator )
    {
        long[] ret = null;
        string[] stArry = tempString.Split(new char[] { separator });
        if (stArry.Length > 0)
        {
            ret = new long[stArry.Length];

            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = StringToInt64(stArry[i], defaultValue);
            }
        }
        return ret;
    }

    public static float StringToFloat( string tempString, float defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        try
        {
            // Parses with the current culture's number format, the same format FloatToString
            // writes, and accepts exponent notation such as "1e3".
            return Convert.ToSingle( tempString ) ;
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            return defaultValue ;
        }
    }

    public static float[] StringToFloatArray( string tempString, float defaultValue, char separator )
    {
        float[] ret = null;
        string[] stArry = tempString.Split(new char[] { separator });
        if (stArry.Length > 0)
        {
            ret = new float[stArry.Length];

            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = StringToFloat(stArry[i], defaultValue);
            }
        }
        return ret;
    }

    public static double StringToDouble( string tempString, double defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        try
        {
            // Same culture rule as StringToFloat, at double precision.
            return Convert.ToDouble( tempString ) ;
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            return defaultValue ;
        }
    }

    public static double[] StringToDoubleArray( string tempString, double defaultValue, char separator )
    {
        double[] ret = null;
        string[] stArry = tempString.Split(new char[] { separator });
        if (stArry.Length > 0)
        {
            ret = new double[stArry.Length];

            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = StringToDouble(stArry[i], defaultValue);
            }
        }
        return ret;
    }

    public static string StringToString( string tempString, string defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue;

        return tempString ;
    }

    public static string[] StringToStringArray( string tempString, string defaultValue, char separator )
    {
        string[] ret = null;
        // Pieces come back exactly as Split produced them, so "a,,b" gives three elements with an
        // empty middle one.
        string[] stArry = tempString.Split(new char[] { separator });
        if (stArry.Length > 0)
        {
            ret = stArry;
        }
        return ret;
    }

    public static bool StringToBool( string tempString, bool defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        try
        {
            // Accepts "true" or "false" in any letter case, with surrounding whitespace; "1", "0"
            // or "yes" fail, are logged, and return the default.
            return Convert.ToBoolean( tempString ) ;
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            return defaultValue ;
        }
    }

    public static bool[] StringToBoolArray( string tempString, bool defaultValue, char separator )
    {
        bool[] ret = null;
        string[] stArry = tempString.Split(new char[] { separator });
        if (stArry.Length > 0)
        {
            ret = new bool[stArry.Length];

            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = StringToBool(stArry[i], defaultValue);
            }
        }
        return ret;
    }

    public static Vector3 StringToVector3( string tempString, Vector3 defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        Vector3 ret = Vector3.zero ;
        try
        {
            // Needs exactly three comma-separated parts. "1,2" or "1,2,3,4" returns the default
            // without logging, while a non-numeric part such as "1,a,3" throws, is logged, and
            // also returns the default.
            string[] stArry = tempString.Split( SEP_CHAR );
            if ( stArry.Length != 3 )
                return defaultValue ;

            ret.x = Convert.ToSingle( stArry[0] ) ;
            ret.y = Convert.ToSingle( stArry[1] ) ;
            ret.z = Convert.ToSingle( stArry[2] ) ;
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            ret = defaultValue ;
        }
        return ret ;
    }

    public static Quaternion StringToQuaternion( string tempString, Quaternion defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        Quaternion ret = Quaternion.identity ;
        try
        {
            // Needs exactly four parts in x, y, z, w order; values are stored as given, with no
            // normalising, so "0,0,0,2" yields a quaternion of length 2.
            string[] stArry = tempString.Split( SEP_CHAR );
            if ( stArry.Length != 4 )
                return defaultValue ;

            ret.x = Convert.ToSingle( stArry[0] ) ;
            ret.y = Convert.ToSingle( stArry[1] ) ;
            ret.z = Convert.ToSingle( stArry[2] ) ;
            ret.w = Convert.ToSingle( stArry[3] ) ;
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            ret = defaultValue ;
        }
        return ret ;
    }

    public static Color StringToColor( string tempString, Color defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        Color ret = Color.black ;
        try
        {
            string[] stArry = tempString.Split( SEP_CHAR );
            // One to four parts fill red, green, blue and alpha in that order through the Color
            // indexer. Channels not given keep Color.black's values, so "1,0.5" gives (1, 0.5, 0,
            // 1). More than four parts return the default without logging.
            if ( stArry.Length > 0 && stArry.Length <= 4 )
            {
                for ( int i = 0; i < stArry.Length; ++i )
                    ret[i] = Convert.ToSingle( stArry[i] ) ;
            }
            else
            {
                return defaultValue ;
            }
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            ret = defaultValue ;
        }
        return ret ;
    }

    // 0~255
    public static Color StringToColorByte( string tempString, Color defaultValue )
    {
        if ( String.IsNullOrEmpty( tempString ) )
            return defaultValue ;

        Color ret = Color.black ;
        try
        {
            string[] stArry = tempString.Split( SEP_CHAR );
            // Same channel order as StringToColor, but each part must be a whole number from 0 to
            // 255 and is divided by 255: "255,128" gives (1, about 0.502, 0, 1). A part such as
            // "300" or "1.5" throws, is logged, and returns the whole default colour.
            if ( stArry.Length > 0 && stArry.Length <= 4 )
            {
                byte temp = 0 ;
                for ( int i = 0; i < stArry.Length; ++i )
                {
                    temp = Convert.ToByte( stArry[i] ) ;
                    ret[i] = ( float )( temp ) / 255.0f ;
                }
            }
            else
            {
                return defaultValue ;
            }
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            ret = defaultValue ;
        }
        return ret ;
    }

    //---------------------------------------------------------------------------//

    public static string IntToString( int val )
    {
        return Convert.ToString( val ) ;
    }

    public static string IntToString( int val, string defaultValue )
    {
        string ret = string.Empty ;
        try
        {
            ret = Convert.ToString( val ) ;
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            ret = defaultValue;
        }
        return ret ;
    }

    public static string UIntToString( uint val )
    {
        return Convert.ToString( val ) ;
    }

    public static string UIntToString( uint val, string defaultValue )
    {
        string ret = string.Empty ;
        try
        {
            ret = Convert.ToString( val );
        }
        catch ( Exception e )
        {
            Debug.LogError( e.Message ) ;
            ret = defaultValue ;
        }
        return ret ;
    }

    public static string Int16ToString( Int16 val )
    {
        return Convert.ToString( val ) ;
    }

    public static string UInt16ToString( UInt16 val )
    {
        return Convert.ToString( val ) ;
    }

    public static string Int64ToString( Int64 val )
    {
        return Convert.ToString( val ) ;
    }

    public static string FloatToString( float val )
    {
        // Formats with the current culture, which is the format Convert.ToSingle reads back in
        // StringToFloat and the vector parsers.
        return Convert.ToString( val ) ;
    }

    public static string DoubleToString( double val )
    {
        return Convert.ToString( val ) ;
    }

    public static string BoolToString( bool val )
    {
        // Writes "True" or "False", both of which StringToBool accepts.
        return Convert.ToString( val ) ;
    }

    public static string Vector3ToString( Vector3 val )
    {
        string strX = FloatToString( val.x ) ;
        string strY = FloatToString( val.y ) ;
        string strZ = FloatToString( val.z ) ;

        // Produces "x,y,z"; under a culture with a dot decimal separator, (1, 2.5, 0) becomes
        // "1,2.5,0", the three-part form StringToVector3 requires.
        string ret = strX + SEP_STR + strY + SEP_STR + strZ ;
        return ret ;
    }

    public static string QuaternionToString( Quaternion val )
    {
        string strX = FloatToString( val.x );
        string strY = FloatToString( val.y );
        string strZ = FloatToString( val.z );
        string strW = FloatToString( val.w );

        // Produces "x,y,z,w", the four-part order StringToQuaternion reads.
        string ret = strX + SEP_STR + strY + SEP_STR + strZ + SEP_STR + strW ;
        return ret ;
    }
}
