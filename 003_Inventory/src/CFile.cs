using System;
using System.IO; 
using UnityEngine;


public class CFile
{

    //ファイル読み書きシングルトン化
    static ReadWriteLockInternal rwlock=new ReadWriteLockInternal();


	/// <summary>
	/// 書き込みを行う
	/// </summary>
	/// <param name="path">Path.</param>
	/// <param name="buffer">Buffer.</param>
	public static void write(string path,byte[] buffer){

        // The timeout of -1 waits without limit; a write waits for all readers and blocks every
        // other read and write.
        rwlock.WriteLock(()=>{

            CFileInternal.write(path,buffer);

        },(-1));
    }

    /// <summary>
    /// 読み取りを行う
    /// </summary>
    /// <returns>The read.</returns>
    /// <param name="path">Path.</param>
    public static byte[] read(string path){

        // Reads can run at the same time as each other but never during a write or delete.
        return rwlock.ReadLock(() => { return CFileInternal.read(path); },(-1));

    }

    /// <summary>
    /// 削除を行う
    /// </summary>
    /// <param name="path">Path.</param> 
    public static void delete(string path){

        rwlock.WriteLock(()=>{
            CFileInternal.delete(path);
        },(-1));

    }

    /// <summary>
    /// 存在の確認を行う
    /// </summary>
    /// <returns><c>true</c> if path exist; otherwise, <c>false</c>.</returns>
    /// <param name="path">Path.</param>
	public static bool Exists(string path)
	{

        // Uses the default timeout of -1, so it also waits without limit.
        return rwlock.ReadLock(() => { return CFileInternal.Exists(path); });
	}
	

	/// <summary>
	/// データパスを取得する
	/// </summary>
	/// <returns>The data path.</returns>
	public static string GetDataPath()
	{

		// Taken without the lock, since it only returns a path.
		return CFileInternal.GetDataPath();
	}

}

/// <summary>
/// 読み書きの制御クラス　シングルトン
/// </summary>
/// 
internal class ReadWriteLockInternal
{

    /// <summary>
    /// One lock object guards every path, so a write to one file also blocks reads of other files.
    /// </summary>
    System.Threading.ReaderWriterLock impl = new System.Threading.ReaderWriterLock();

    /// <summary>
    /// 書き込みの制御した動作を行う
    /// </summary>
    /// <returns>The lock.</returns>
    /// <param name="f">The first value.</param>
    /// <param name="millisecondsTimeout">Milliseconds timeout.</param>
    public void WriteLock(Action f, int millisecondsTimeout = -1)
    {
        // The action is wrapped as a function that returns a dummy value so one code path handles
        // both forms.
        var dummy = 0;
        WriteLock<int>(() => { f(); return dummy; }, millisecondsTimeout);
    }
      

    /// <summary>
    /// 書き込みの制御した動作を返り値付きで行う
    /// </summary>
    /// <returns>The lock.</returns>
    /// <param name="f">The first value.</param>
    /// <param name="millisecondsTimeout">Milliseconds timeout.</param>
    public T WriteLock<T>(Func<T> f, int millisecondsTimeout = -1)
    {

        T ret;

        try
        {
            // If acquiring throws on timeout, the finally block still releases a lock this thread
            // does not hold, which throws as well.
            impl.AcquireWriterLock(millisecondsTimeout);
            ret = f();
        }
        finally
        {
            impl.ReleaseWriterLock();
        }

        return ret;

    }

    /// <summary>
    /// 読み込みの制御し動作を行う
    /// </summary>
    /// <returns>The lock.</returns>
    /// <param name="f">The first value.</param>
    /// <param name="millisecondsTimeout">Milliseconds timeout.</param>
    public void ReadLock(Action f, int millisecondsTimeout = -1)
    {
        var dummy = 0;
        ReadLock<int>(() => { f(); return dummy; }, millisecondsTimeout);
    }

    /// <summary>
    /// 読み込みの制御した動作を返り値付きで行う
    /// </summary>
    /// <returns>The lock.</returns>
    /// <param name="f">The first value.</param>
    /// <param name="millisecondsTimeout">Milliseconds timeout.</param>
    public T ReadLock<T>(Func<T> f, int millisecondsTimeout = -1)
    {



        T ret;

        try
        {
            // Same rule as the writer lock: a failed acquire still reaches the release in finally.
            impl.AcquireReaderLock(millisecondsTimeout);
            ret = f();
        }
        finally
        {
            impl.ReleaseReaderLock();
        }

        return ret;

    }


}




internal class CFileInternal
{
    /// <summary>
    /// 書き込みを行う
    /// </summary>
    /// <param name="path">Path.</param>
    /// <param name="buffer">Buffer.</param>
    public static void write(string path, byte[] buffer)
    {

        // Create truncates an existing file, so a shorter buffer leaves no old trailing bytes.
        using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
        {
            using (var bw = new BinaryWriter(fs))
            {
                bw.Write(buffer);
            }
        }

    }

    /// <summary>
    /// 読み取りを行う
    /// </summary>
    /// <returns>The read.</returns>
    /// <param name="path">Path.</param>
    public static byte[] read(string path)
    {

        using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
        {

            using (var br = new BinaryReader(fs))
            {
                var size = new FileInfo(path);
                // The length is cast to int, so this reads files only up to about 2 GB.
                var length = (int)size.Length;
                var data = br.ReadBytes(length);
                return data;
            }
        }

    }

    /// <summary>
    /// 削除を行う
    /// </summary>
    /// <param name="path">Path.</param> 
    public static void delete(string path)
    {

        var fs = new FileInfo(path);
        // Deleting a file that does not exist raises no error.
        fs.Delete();

    }

    /// <summary>
    /// 存在の確認を行う
    /// </summary>
    /// <returns><c>true</c> if path exist; otherwise, <c>false</c>.</returns>
    /// <param name="path">Path.</param>
    public static bool Exists(string path)
    {

        return System.IO.File.Exists(path);
    }


    /// <summary>
    /// データパスを取得する
    /// </summary>
    /// <returns>The data path.</returns>
    public static string GetDataPath()
    {
        // This is the per-user writable folder on every platform, unlike the read-only install
        // folder.
        return Application.persistentDataPath;
    }
}
