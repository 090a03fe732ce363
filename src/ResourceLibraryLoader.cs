using System.IO;

namespace Connections
{
    /// <summary>
    /// Helper for reading resource data into memory.
    /// </summary>
    internal class ResourceLibraryLoader
    {
        static ResourceLibraryLoader()
        {
        }

        /// <summary>
        /// This function will read the resource specified
        /// in byte[] from the main assembly.
        /// </summary>
        /// <param name="input">The data stream to read in corresponding to a specified resource</param>
        /// <returns></returns>
        public static byte[] StreamToBytes(Stream input)
        {
            // Seekable streams pre-size the buffer to their full length; others start empty and
            // grow.
            int capacity = input.CanSeek ? (int)input.Length : 0;

            using (MemoryStream output = new MemoryStream(capacity))
            {
                int readLength;
                byte[] buffer = new byte[4096];

                do
                {
                    // Read may return fewer bytes than requested. Only readLength bytes are
                    // written, and a return of 0 marks the end.
                    readLength = input.Read(buffer, 0, buffer.Length);
                    output.Write(buffer, 0, readLength);
                }
                while (readLength != 0);

                return output.ToArray();
            }
        }
    }
}
