namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Information about jpeg's
    /// </summary>
    public class JpegUtil
    {
        /// <summary>
        /// Finds the width and height of the image - or returns false if it is not a Jpeg or 
        /// else the jpeg header information could not be found
        /// </summary>
        /// <param name="data">A byte array containing, hopefully, a jpeg image</param>
        /// <param name="width">Returned image width, if true returned</param>
        /// <param name="height">Returned image height, if true returned</param>
        /// <returns>True if found - then width and height has been set properly</returns>
        public static bool FindWidthHeight(byte[] data, out int width, out int height)
        {
            width = 0;
            height = 0;

            int offset = 0;
            // Requires an SOI marker followed directly by an APP0 marker. Any other layout,
            // including EXIF-first files, returns false.
            if (data != null && data.Length > 10 && data[offset] == 0xFF &&
                data[offset + 1] == 0xD8 && data[offset + 2] == 0xFF && data[offset + 3] == 0xE0)
            {
                offset += 4;
                // Checks that APP0 carries the JFIF identifier before trusting its length field.
                if (data[offset + 2] == 0x4A && data[offset + 3] == 0x46 &&
                    data[offset + 4] == 0x49 && data[offset + 5] == 0x46 && data[offset + 6] == 0x00)
                {
                    // Retrieve the block length of the first block since 
                    // the first block will not contain the size of file
                    int block_length = data[offset] * 256 + data[offset + 1];
                    while (offset < data.Length)
                    {
                        offset += block_length;
                        // Guarantees that the index offset+8 read below stays inside the array.
                        if (offset + 8 >= data.Length)
                            return false;
                        if (data[offset] != 0xFF)
                            return false;
                        // Only the baseline SOF0 marker is recognised. Progressive or other SOF
                        // types are skipped as ordinary segments, so they usually end in false.
                        if (data[offset + 1] == 0xC0)
                        {
                            // 0xFFC0 return the height and width
                            height = data[offset + 5] * 256 + data[offset + 6];
                            width = data[offset + 7] * 256 + data[offset + 8];
                            return true;
                        }
                        offset += 2;
                        // A zero length leaves offset at the marker, so the next pass starts at
                        // offset+2 and the loop still moves forward.
                        block_length = data[offset] * 256 + data[offset + 1];
                    }
                }
            }
            return false;
        }
    }
}
