namespace SSViewer
{
    /// <summary>
    /// Writes integers into byte arrays little-endian, the byte order RIFF files use.
    /// </summary>
    static class WordHelpers
    {
        public static void PutInt32(int iValue, byte[] bArray, int iOffset)
        {
            bArray[iOffset] = (byte)iValue;
            bArray[iOffset + 1] = (byte)(iValue >> 8);
            bArray[iOffset + 2] = (byte)(iValue >> 16);
            bArray[iOffset + 3] = (byte)(iValue >> 24);
        }

        public static void PutInt16(int iValue, byte[] bArray, int iOffset)
        {
            bArray[iOffset] = (byte)iValue;
            bArray[iOffset + 1] = (byte)(iValue >> 8);
        }
    }
}
