/*
 * Shares a short UTF-8 string between processes through a named Windows file mapping that is
 * backed by the paging file. The constructor opens an existing mapping by that name, or creates
 * one, and keeps its handle. Read and Write each map a view of the whole 1028-byte block, copy it
 * in or out, and unmap it again. The block holds a 4-byte length header followed by up to 1024
 * bytes of text. Dispose or the finalizer closes the handle, after which Read returns empty and
 * Write does nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace Calvetix.GCDriver.GCDriverExtension
{
    public class ExtMemoryMappedFile : IDisposable
    {
        /// <summary>
        /// The block is a 4-byte length header plus 1024 payload bytes, 1028 in all, so Write keeps
        /// at most 1024 bytes of text.
        /// </summary>
        private static readonly uint MAX_FILE_SIZE = 1024 + 4;  // 256 * 4 + 4 신호 전달을 위한 헤더 내용까지.
        //증폭이득 16384는 4 byte까지 고려해서 최대 1024 값보내야함.   /// #.### 256까지 쓸수 있는 내용 필요.
        private enum EAccessMode : uint  // ref: winnt.h
        {
            FILE_MAP_COPY = 0x0001,
            FILE_MAP_WRITE = 0x0002,  // FILE_MAP_ALL_ACCESS = 0xF001F.
            FILE_MAP_READ = 0x0004,
            FILE_MAP_ALL_ACCESS = 0x000F001F  // 983071
        }

        private enum EflProtect : uint  // ref: winnt.h
        {
            PAGE_NOACCESS = 0x01,
            PAGE_READONLY = 0x02,
            PAGE_READWRITE = 0x04,
            PAGE_WRITECOPY = 0x08,
            PAGE_EXECUTE = 0x10,
            PAGE_EXECUTE_READ = 0x20,
            PAGE_EXECUTE_READWRITE = 0x40,
            PAGE_EXECUTE_WRITECOPY = 0x80,
            PAGE_GUARD = 0x100,
            PAGE_NOCACHE = 0x200,
            PAGE_WRITECOMBINE = 0x400,
            SEC_FILE = 0x800000,
            SEC_IMAGE = 0x1000000,
            SEC_RESERVE = 0x4000000,
            SEC_COMMIT = 0x8000000,
            SEC_NOCACHE = 0x10000000,
        }

        [DllImport("kernel32.dll")]
        static extern IntPtr OpenFileMapping(EAccessMode dwDesiredAccess, bool bInheritHandle, string lpName);

        [DllImport("kernel32.dll")]
        static extern IntPtr CreateFileMapping(
            IntPtr hFile,
            IntPtr lpFileMappingAttributes,
            EflProtect flProtect,
            uint dwMaximumSizeHigh,
            uint dwMaximumSizeLow,
            string lpName);

        [DllImport("kernel32.dll")]
        static extern IntPtr MapViewOfFile(
            IntPtr hFileMappingObject,
            EAccessMode dwDesiredAccess,
            uint dwFileOffsetHigh,
            uint dwFileOffsetLow,
            uint dwNumberOfBytesToMap);

        [DllImport("kernel32.dll")]
        static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        [DllImport("kernel32.dll")] 
        static extern bool CloseHandle(IntPtr hObject);

        private string _fileName = string.Empty;
        private IntPtr _filePtr = IntPtr.Zero;

        /// <summary>
        /// FileMapping을 NonPersist 방식에 따라 메모리 영역을 확보한다. 이미 확보된 경우 기존 영역을 사용준비만 한다.(Read, Write만 가능)
        /// </summary>
        /// <param name="fileName"></param>
        public ExtMemoryMappedFile(string fileName)
        {
            _fileName = fileName;
            // Opening first lets this process attach to a mapping of the same name that another
            // process already created; a new mapping is created only when none exists.
            _filePtr = OpenFileMapping(EAccessMode.FILE_MAP_ALL_ACCESS, false, _fileName);
            if (_filePtr == IntPtr.Zero)
            {
                try
                {
                    // A file handle of -1 asks for a mapping backed by the paging file instead of
                    // a disk file, with size high 0 and low 1028. If this yields no handle, every
                    // later Read returns empty and every Write is skipped.
                    _filePtr = CreateFileMapping(new IntPtr(-1), IntPtr.Zero, EflProtect.PAGE_READWRITE, 0, MAX_FILE_SIZE, _fileName);
                }
                catch
                {
                    _filePtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Returns an empty array when there is no handle or no view; otherwise it returns a copy
        /// of all 1028 bytes, and the view is unmapped at once so none stays open between calls.
        /// </summary>
        private byte[] ReadByteChunk()
        {
            if(_filePtr == IntPtr.Zero) 
                return new byte[] { };

            var ptr = MapViewOfFile(_filePtr, EAccessMode.FILE_MAP_READ, 0, 0, MAX_FILE_SIZE);
            if(ptr == IntPtr.Zero) 
                return new byte[] { };

            byte[] chunk = new byte[MAX_FILE_SIZE];
            Marshal.Copy(ptr, chunk, 0, (int)MAX_FILE_SIZE);
            UnmapViewOfFile(ptr);
            return chunk;
        }

        private void WriteByteChunk(byte[] chunk)
        {
            if(_filePtr == IntPtr.Zero) return;
            var ptr = MapViewOfFile(_filePtr, EAccessMode.FILE_MAP_WRITE, 0, 0, MAX_FILE_SIZE);   // write, read까지만 None은 예외 발생.
            if(ptr == IntPtr.Zero) return;

            // Builds a full 1028-byte buffer with the chunk first and zeros after it, so bytes
            // left over from a longer earlier write are overwritten.
            byte[] zero_chunk = new byte[MAX_FILE_SIZE];
            for (int i = 0; i < MAX_FILE_SIZE; i++)
            {
                zero_chunk[i] = i < chunk.Count() ? chunk[i] : (byte)0;
            }
            Marshal.Copy(zero_chunk, 0, ptr, (int)MAX_FILE_SIZE);
            UnmapViewOfFile(ptr);
            ptr = System.IntPtr.Zero;
        }

        /// <summary>
        /// FileMapping 영역에 있는 내용을 읽어온다.
        /// </summary>
        /// <returns></returns>
        public string Read()
        {
            var b_chunk = ReadByteChunk();
            if (b_chunk.Count() == 0) return string.Empty;

            // The header uses machine byte order, matching BitConverter.GetBytes in Write. Only
            // lengths from 1 to 1024 are decoded: "abc" is stored as header 3 and bytes 4 to 6,
            // while 0 or any out-of-range value gives empty.
            int read_length = BitConverter.ToInt32(b_chunk, 0);
            if (read_length <= 0 || read_length > b_chunk.Length - 4) return string.Empty;

            string value = Encoding.UTF8.GetString(b_chunk, 4, read_length);
            return value;
        }

        /// <summary>
        /// FileMapping 영역에 존재하는 내용을 갱신한다.
        /// </summary>
        /// <param name="value"></param>
        public void Write(string value)
        {
            var b_chunk = Encoding.UTF8.GetBytes(value);

            // Text longer than 1024 UTF-8 bytes is cut to its first 1024 bytes; for example, a
            // 1500-byte string is stored with header 1024.
            if(MAX_FILE_SIZE - 4 < b_chunk.Count())
            {
                var tmp = new byte[MAX_FILE_SIZE - 4];
                Buffer.BlockCopy(b_chunk, 0, tmp, 0, (int)MAX_FILE_SIZE - 4);
                b_chunk = tmp;
            }
            int chunk_size = b_chunk.Count();
            var h_chunk = BitConverter.GetBytes(chunk_size);

            var result_chunk = new byte[h_chunk.Length + b_chunk.Length];
            Buffer.BlockCopy(h_chunk, 0, result_chunk, 0, h_chunk.Length);
            Buffer.BlockCopy(b_chunk, 0, result_chunk, h_chunk.Length, b_chunk.Length);

            WriteByteChunk(result_chunk);
        }

        /// <summary>
        /// FileMapping 영역에 존재하는 내용을 공백으로 초기화한다.
        /// </summary>
        public void Clear()
        {
            // Writes header 0 and zeros the rest of the block, so a later Read returns empty.
            this.Write(string.Empty);
        }

        ~ExtMemoryMappedFile()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Zeroing the handle after closing it makes a second Dispose, such as the finalizer's,
            // skip CloseHandle.
            if (_filePtr != IntPtr.Zero)
            {
                CloseHandle(_filePtr);
                _filePtr = IntPtr.Zero;
            }
        }
    }
}
