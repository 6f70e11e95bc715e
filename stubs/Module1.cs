// Stand-in for the Windows file calls (kernel32) that MDFlib was written against. They do not
// exist on Linux, so these keep the Windows signatures and work over .NET FileStreams, reading
// the real file. A handle is a number that stands for one open stream.
using System.Collections.Generic;
using System.IO;

public static class Module1
{
    private static readonly Dictionary<long, FileStream> m_files = new Dictionary<long, FileStream>();
    private static long m_lastHandle;

    /// <summary>
    /// Opens lpFileName (UTF-16, zero-terminated) and returns its handle, or -1 when it cannot.
    /// </summary>
    public static unsafe void* CreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, int lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, int hTemplateFile)
    {
        FileAccess access = 0;
        if ((dwDesiredAccess & 0x80000000) != 0)
            access |= FileAccess.Read;
        if ((dwDesiredAccess & 0x40000000) != 0)
            access |= FileAccess.Write;
        // CREATE_NEW 1, CREATE_ALWAYS 2, OPEN_EXISTING 3, OPEN_ALWAYS 4, TRUNCATE_EXISTING 5
        FileMode[] modes = { FileMode.CreateNew, FileMode.Create, FileMode.Open, FileMode.OpenOrCreate, FileMode.Truncate };
        try
        {
            FileStream fs = new FileStream(new string(lpFileName), modes[dwCreationDisposition - 1], access, (FileShare)(dwShareMode & 3));
            lock (m_files)
            {
                m_files.Add(++m_lastHandle, fs);
                return (void*)m_lastHandle;
            }
        }
        catch (System.Exception)
        {
            return (void*)-1;
        }
    }

    /// <summary>
    /// Closes the stream of hObject. Returns 0 for a handle that is not open.
    /// </summary>
    public static unsafe int CloseHandle(void* hObject)
    {
        FileStream fs = Stream(hObject);
        if (fs == null)
            return 0;
        lock (m_files)
        {
            m_files.Remove((long)hObject);
        }
        fs.Dispose();
        return 1;
    }

    /// <summary>
    /// Reads up to nNumberOfBytesToRead bytes at the file pointer into lpBuffer.
    /// </summary>
    public static unsafe int ReadFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToRead, uint* lpNumberOfBytesRead, void* lpOverlapped)
    {
        FileStream fs = Stream(hFile);
        if (fs == null)
            return 0;
        byte[] buffer = new byte[nNumberOfBytesToRead];
        int total = 0, read;
        while (total < buffer.Length && (read = fs.Read(buffer, total, buffer.Length - total)) > 0)
            total += read;
        // A read of nothing may come with no buffer, as for a channel group without records.
        if (total > 0)
            System.Runtime.InteropServices.Marshal.Copy(buffer, 0, (System.IntPtr)lpBuffer, total);
        if (lpNumberOfBytesRead != null)
            *lpNumberOfBytesRead = (uint)total;
        return 1;
    }

    /// <summary>
    /// Moves the file pointer from the start (0), the current position (1) or the end (2), and
    /// returns the low 32 bits of the new position, or 0xFFFFFFFF on failure.
    /// </summary>
    public static unsafe uint SetFilePointer(void* hFile, int lDistanceToMove, int* lpDistanceToMoveHigh, uint dwMoveMethod)
    {
        FileStream fs = Stream(hFile);
        if (fs == null)
            return 0xFFFFFFFF;
        long distance = lpDistanceToMoveHigh == null ? lDistanceToMove : ((long)*lpDistanceToMoveHigh << 32) | (uint)lDistanceToMove;
        long position = fs.Seek(distance, (SeekOrigin)dwMoveMethod);
        if (lpDistanceToMoveHigh != null)
            *lpDistanceToMoveHigh = (int)(position >> 32);
        return (uint)position;
    }

    private static unsafe FileStream Stream(void* handle)
    {
        FileStream fs;
        lock (m_files)
        {
            m_files.TryGetValue((long)handle, out fs);
        }
        return fs;
    }
}
