using System;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace ASCOM.SOLTEFEN
{
    /// <summary>
    /// Shared memory through which a separate filter wheel program asks the camera to turn its
    /// colour wheel. It is a file of four 32-bit little-endian ints, SOLTEFEN.FilterShareMem in
    /// the folder named by SOLTEFEN_FILTER_DIR (default: the temp folder), mapped into memory so
    /// that both programs see the same block. Int 0 is the request flag (1 = a new request),
    /// int 1 the wanted wheel position; ints 2 and 3 are unused.
    /// </summary>
    class FilterShareMem
    {
        private const int Size = 4 * sizeof(int);
        private MemoryMappedFile map;
        private MemoryMappedViewAccessor view;

        /// <summary>Maps the block, creating the file when it is not there yet.</summary>
        public void init_filter()
        {
            string folder = Environment.GetEnvironmentVariable("SOLTEFEN_FILTER_DIR") ?? Path.GetTempPath();
            FileStream file = new FileStream(Path.Combine(folder, "SOLTEFEN.FilterShareMem"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            if (file.Length < Size)
                file.SetLength(Size);
            map = MemoryMappedFile.CreateFromFile(file, null, Size, MemoryMappedFileAccess.ReadWrite, null, HandleInheritability.None, false);
            view = map.CreateViewAccessor(0, Size);
        }

        /// <summary>Copies the four ints of the block into colorFilter.</summary>
        public void get_filter_color(ref int[] colorFilter)
        {
            view.ReadArray(0, colorFilter, 0, 4);
        }

        /// <summary>Marks the request as taken by clearing the request flag.</summary>
        public void set_filter_flag()
        {
            view.Write(0, 0);
        }

        public void close_filter()
        {
            if (view != null)
                view.Dispose();
            if (map != null)
                map.Dispose();
            view = null;
            map = null;
        }
    }
}
