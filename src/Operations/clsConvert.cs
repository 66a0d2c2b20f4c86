/*
 * Turns any value into a decimal and gives 0 when its string form will not parse. The nullable
 * result is never null.
 */
using System;

namespace Cpos.XmlCore.Operations
{
    public class clsConvert
    {
        public static decimal? ToDecimal(object obj)
        {
            decimal value = 0;
            // Convert.ToString(null) gives an empty string, so null input fails the parse and ends
            // as 0.
            if(decimal.TryParse(Convert.ToString(obj), out value))
            {
                value = Convert.ToDecimal(obj);
            }
            else
            {   
                value = 0;
            }
            return value;
        }
    }
}
