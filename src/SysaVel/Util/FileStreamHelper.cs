using System.IO;
using System.Linq;

namespace SysaVel.Util
{
    public class FileStreamHelper
    {
        /// <summary>
        /// 转储数据
        /// </summary>
        public static void Write(string path, byte[] context)
        {
            // Append creates the file if it is absent and adds to the end otherwise; earlier
            // contents are never truncated.
            FileStream stream = new FileStream(path, FileMode.Append);
            //设置写入的值 开始位置 长度
            stream.Write(context, 0, context.Length);
            // The stream is not closed if Write throws, so the file handle stays open until
            // collection.
            stream.Flush();
            stream.Close();
        }
        public static void Write(string path, string context)
        {
            // Append mode with WriteLine means each call adds one line at the end of the existing
            // file.
            FileStream stream = new FileStream(path, FileMode.Append);
            var sw = new StreamWriter(stream);
            //写入一个换行
            sw.WriteLine(context);
            //清空当前流的缓冲区
            sw.Flush();
            // Closing the writer also closes the underlying stream, so the next Close has nothing
            // left to release.
            sw.Close();
            stream.Close();
        }

        /// <param name="path"> 文件路径</param>
        /// <param name="fileName">文件名</param>
        public static void Write(string path, string fileName, string context)
        {
            // CreateDirectory also builds any missing parent folders.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Create truncates an existing file, so unlike the other overloads this one replaces
            // earlier contents.
            FileStream stream = new FileStream(path + @"\" + fileName, FileMode.Create);
            var sw = new StreamWriter(stream);
            //写入一个换行
            sw.WriteLine(context);
            //清空当前流的缓冲区
            sw.Flush();
            sw.Close();
            stream.Close();
        }
    }
}
