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
            // using closes the stream even when Write or Flush throws, so the file is not left
            // locked.
            using (FileStream stream = new FileStream(path, FileMode.Append))
            {
                //设置写入的值 开始位置 长度
                stream.Write(context, 0, context.Length);
                stream.Flush();
            }
        }
        public static void Write(string path, string context)
        {
            // Append mode with WriteLine means each call adds one line at the end of the existing
            // file.
            using (FileStream stream = new FileStream(path, FileMode.Append))
            using (var sw = new StreamWriter(stream))
            {
                //写入一个换行
                sw.WriteLine(context);
                //清空当前流的缓冲区
                sw.Flush();
            }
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
            using (FileStream stream = new FileStream(path + @"\" + fileName, FileMode.Create))
            using (var sw = new StreamWriter(stream))
            {
                //写入一个换行
                sw.WriteLine(context);
                //清空当前流的缓冲区
                sw.Flush();
            }
        }
    }
}
