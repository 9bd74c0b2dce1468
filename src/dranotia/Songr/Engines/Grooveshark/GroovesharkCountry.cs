/*
 * Holds a seven-field country record that goes into request headers, and converts it to and from a
 * dash-joined string. The fields are typed object so they can hold whatever a deserializer
 * produced, and FixNumbers turns each one into a boxed long before the record is used.
 * Ex_Deserialize and Ex_Serialize use the same field order: CC3, DMA, CC2, ID, CC1, CC4, IPR.
 * Because of that, a string round-trips: "1-2-3-4-5-6-7" sets CC3=1 and IPR=7, and serializes back
 * unchanged.
 */
using System;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class GroovesharkCountry
    {
        public object CC1;
        public object CC2;
        public object CC3;
        public object CC4;
        public object DMA;
        public object ID;
        public object IPR;

        public GroovesharkCountry()
        {
        }

        public GroovesharkCountry(long myCC3, long myDMA, long myCC2, long myID, long myCC1, long myCC4, long myIPR)
        {
            CC3 = myCC3;
            DMA = myDMA;
            CC2 = myCC2;
            ID = myID;
            CC1 = myCC1;
            CC4 = myCC4;
            IPR = myIPR;
        }

        /// <summary>
        /// Normalizes every field in place. A null becomes 0, the string "007" becomes 7, and a
        /// non-numeric string throws FormatException.
        /// </summary>
        public void FixNumbers()
        {
            ConvertToNumber(ref CC1);
            ConvertToNumber(ref CC2);
            ConvertToNumber(ref CC3);
            ConvertToNumber(ref CC4);
            ConvertToNumber(ref DMA);
            ConvertToNumber(ref ID);
            ConvertToNumber(ref IPR);
        }

        private void ConvertToNumber(ref object value)
        {
            value = Convert.ToInt64(value);
        }

        public static GroovesharkCountry Ex_Deserialize(string country)
        {
            // The split is on '-', so values must be non-negative. A minus sign would produce an
            // empty part, and Convert.ToInt64("") throws. Fewer than seven parts throws
            // IndexOutOfRangeException, and any parts after the seventh are ignored.
            string[] parts = country.Split('-');

            return new GroovesharkCountry(Convert.ToInt64(parts[0]), Convert.ToInt64(parts[1]), Convert.ToInt64(parts[2]), Convert.ToInt64(parts[3]), Convert.ToInt64(parts[4]), Convert.ToInt64(parts[5]), Convert.ToInt64(parts[6]));
        }

        public string Ex_Serialize()
        {
            // This mutates the instance, so a field holding "007" is serialized as "7".
            FixNumbers();

            string[] values = { Convert.ToString(CC3), Convert.ToString(DMA), Convert.ToString(CC2), Convert.ToString(ID), Convert.ToString(CC1), Convert.ToString(CC4), Convert.ToString(IPR) };

            return string.Join("-", values);
        }
    }
}
