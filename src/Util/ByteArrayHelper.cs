using System;
using System.Linq;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Helpers for combining byte arrays and converting between byte and int arrays
    /// </summary>
    public static class ByteArrayHelper
    {
        /// <summary>
        /// Concatenates the given arrays into one new array
        /// </summary>
        public static byte[] Combine(params byte[][] arrays)
        {
            // Every array is read for its Length, so a null entry throws before anything is
            // copied.
            byte[] result = new byte[arrays.Sum(x => x.Length)];
            int offset = 0;
            foreach (byte[] array in arrays)
            {
                Buffer.BlockCopy(array, 0, result, offset, array.Length);
                offset += array.Length;
            }
            return result;
        }

        /// <summary>
        /// Converts bytes into ints, using one or two bytes per int
        /// </summary>
        public static void ByteArrayToIntArray(byte[] byteArray, int startIndexByteArray, int[] intArray, int startIndexIntArray, int intCounts, int bytesPerInt)
        {
            // Sizes are checked before any write, so too-small buffers fail without partially
            // filling the target.
            CheckByteToIntInputParameters(byteArray, startIndexByteArray, intArray, startIndexIntArray, intCounts, bytesPerInt);

            if (bytesPerInt == 1)
            {
                for (int i = 0; i < intCounts; i++)
                    intArray[startIndexIntArray + i] = byteArray[startIndexByteArray + i];
                return;
            }

            if (bytesPerInt == 2)
            {
                for (int i = 0; i < intCounts; i++)
                    intArray[startIndexIntArray + i] = BitConverter.ToInt16(byteArray, startIndexByteArray + i * 2);
                return;
            }

            // Only 1 or 2 bytes per int are supported. Other widths pass the size check first and
            // then throw here.
            throw new NotImplementedException();
        }

        private static void CheckByteToIntInputParameters(byte[] byteArray, int startIndexByteArray, int[] intArray, int startIndexIntArray, int intCounts, int bytesPerInt)
        {
            // For example, 10 ints at 2 bytes need 20 bytes from startIndexByteArray onward.
            int requiredBytes = intCounts * bytesPerInt;
            int availableBytes = byteArray.Length - startIndexByteArray;
            if (requiredBytes > availableBytes)
                throw new InvalidParameterMIPException("Expected byte array size is less than required");

            int availableInts = intArray.Length - startIndexIntArray;
            if (intCounts > availableInts)
                throw new InvalidParameterMIPException("Expected int array size is less than required");
        }

        /// <summary>
        /// Converts bytes into a new int array, using one or two bytes per int
        /// </summary>
        public static int[] ByteArrayToIntArray(byte[] byteArray, int startIndex, int intCounts, int bytesPerInt)
        {
            int[] result = new int[intCounts];
            ByteArrayToIntArray(byteArray, startIndex, result, 0, intCounts, bytesPerInt);
            return result;
        }

        /// <summary>
        /// Converts ints into bytes, using one or two bytes per int
        /// </summary>
        public static void IntArrayToByteArray(int[] intArray, int startIndexIntArray, byte[] byteArray, int startIndexByteArray, int intCounts, int bytesPerInt)
        {
            CheckByteToIntInputParameters(byteArray, startIndexByteArray, intArray, startIndexIntArray, intCounts, bytesPerInt);

            if (bytesPerInt == 1)
            {
                for (int i = 0; i < intCounts; i++)
                    byteArray[startIndexByteArray + i] = (byte)intArray[startIndexIntArray + i];
                return;
            }

            if (bytesPerInt == 2)
            {
                for (int i = 0; i < intCounts; i++)
                {
                    // The short cast keeps the low 16 bits, so 70000 is written as 4464. The byte
                    // order follows the machine, matching the reverse conversion.
                    byte[] bytes = BitConverter.GetBytes((short)intArray[startIndexIntArray + i]);
                    byteArray[startIndexByteArray + i * 2] = bytes[0];
                    byteArray[startIndexByteArray + i * 2 + 1] = bytes[1];
                }
                return;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts ints into a new byte array, using one or two bytes per int
        /// </summary>
        public static byte[] IntArrayToByteArray(int[] intArray, int startIndexIntArray, int intCounts, int bytesPerInt)
        {
            // Sized exactly for the converted ints, which is why the write starts at index 0.
            byte[] result = new byte[intCounts * bytesPerInt];
            IntArrayToByteArray(intArray, startIndexIntArray, result, 0, intCounts, bytesPerInt);
            return result;
        }
    }
}
