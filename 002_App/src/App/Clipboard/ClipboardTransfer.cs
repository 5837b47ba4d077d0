/*
 * Moves the whole clipboard in and out of lists of ClipboardFormatData. ReadClipboardItems copies
 * every format's bytes into a list, and CopyToClipboard writes such a list back. SaveItemsToFolder
 * and LoadItemsFromFolder store a list as numbered XML files and read it back.
 * RunWithClipboardSnapshot combines the read and the write so that an action can use the clipboard
 * and the earlier contents are then put back. The only state shared between calls is the snapshot
 * stack; CopyToClipboard and ReadClipboardItems each open the clipboard themselves and close it
 * before returning true or a list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using Y2Xh4wjkcUo9V3jQ1Iw;
using Ops = db.NativeClipboard;
namespace App.Clipboard
{
    using System.Runtime.CompilerServices;

    internal class ClipboardTransfer
    {
        
        /// <summary>
        /// Holds the clipboard contents saved by RunWithClipboardSnapshot and also serves as its
        /// lock object; nested runs on one thread stack their snapshots, and each run restores its
        /// own snapshot on the way out, innermost first.
        /// </summary>
        private static readonly Stack<ReadOnlyCollection<ClipboardFormatData>> snapshots = new Stack<ReadOnlyCollection<ClipboardFormatData>>();

        #region 公有方法

        /// <summary>
        ///     清除剪切板数据
        /// </summary>
        /// <returns>清除剪切板数据是否成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool OpenClipboardForWrite()
        {
            // Only calls Ops.EmptyClipboard and returns its result without opening the clipboard,
            // so CopyToClipboard calls it only after Ops.OpenClipboard has succeeded.
            return Ops.EmptyClipboard();
        }

        /// <summary>
        ///     放置数据到剪切板上
        /// </summary>
        /// <param name="clipData">要放置到剪切板上的数据格式列表</param>
        /// <returns>放置是否成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CopyToClipboard(ReadOnlyCollection<ClipboardFormatData> clipData)
        {
            // If the clipboard can't be opened, nothing is written and false is returned; once it
            // is open, the method returns true whatever happens to the individual items.
            if (!Ops.OpenClipboard(IntPtr.Zero))
            {
                return false;
            }

            // Emptied before any item is placed, so afterwards the clipboard holds only the
            // formats in clipData; an empty clipData leaves the clipboard empty.
            OpenClipboardForWrite();
            using (var enumerator = clipData.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var item = enumerator.Current;
                    // One block per item, sized by GetSize and allocated with the flag value 8194
                    // as given; the handle goes to SetClipboardData below.
                    var handle = Native.GlobalMemory.GlobalAlloc(8194, item.GetSize());
                    var pointer = Native.GlobalMemory.GlobalLock(handle);
                    // A zero-size item skips the copy, but its format is still set with an empty
                    // block.
                    if ((uint)item.GetSize() > 0u)
                    {
                        Marshal.Copy(item.GetData(), 0, pointer, item.GetData().GetLength(0));
                    }

                    // The block is unlocked before its handle is passed to SetClipboardData.
                    Native.GlobalMemory.GlobalUnlock(handle);
                    Ops.SetClipboardData(item.GetFormat(), handle);
                }
            }

            Ops.CloseClipboard();
            return true;
        }

        /// <summary>
        ///     序列化剪切板上的数据列表
        /// </summary>
        /// <param name="clipData">剪切板上的数据格式列表</param>
        /// <param name="savePath">保存的路径</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveItemsToFolder(ReadOnlyCollection<ClipboardFormatData> clipData, string savePath)
        {
            var enumerator = clipData.GetEnumerator();
            var index = 0;
            // An existing folder is deleted with everything in it, so files left by an earlier,
            // longer save can't be picked up later by LoadItemsFromFolder.
            if (Directory.Exists(savePath))
            {
                Directory.Delete(savePath, true);
            }

            var directory = Directory.CreateDirectory(savePath);
            while (enumerator.MoveNext())
            {
                var serializer = new XmlSerializer(typeof(ClipboardFormatData));
                // Files are named by zero-based position, for example three items give 0.cli,
                // 1.cli and 2.cli, which is the order LoadItemsFromFolder reads them back in.
                using (var writer = new StreamWriter(directory.FullName + "\\" + index + ".cli"))
                {
                    serializer.Serialize(writer, enumerator.Current);
                }

                index++;
            }
        }

        /// <summary>
        ///     从指定目录反序列化剪切板上的数据列表
        /// </summary>
        /// <param name="savePath">保存的路径</param>
        /// <returns>剪切板上的数据列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ReadOnlyCollection<ClipboardFormatData> LoadItemsFromFolder(string savePath)
        {
            var items = new List<ClipboardFormatData>();
            // A missing folder gives an empty collection rather than an error.
            if (Directory.Exists(savePath))
            {
                var directory = new DirectoryInfo(savePath);
                // The bound is the count of all files in the folder, read again on each pass, so
                // the folder is expected to hold exactly 0.cli through N-1.cli; FileMode.Open
                // throws if one of those names is absent.
                for (var index = 0; index < directory.GetFiles().GetLength(0); index++)
                {
                    var serializer = new XmlSerializer(typeof(ClipboardFormatData));
                    var file = new FileInfo(directory.FullName + "\\" + index + ".cli");
                    using (var stream = file.Open(FileMode.Open))
                    {
                        items.Add((ClipboardFormatData)serializer.Deserialize(stream));
                    }
                }
            }

            return new ReadOnlyCollection<ClipboardFormatData>(items);
        }

        /// <summary>
        ///     保存剪切板上的数据到指定目录
        /// </summary>
        /// <param name="savePath">保存目录</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveClipboardToFolder(string savePath)
        {
            // If the clipboard can't be opened, the read gives an empty list and the folder is
            // recreated but left empty.
            var items = ReadClipboardItems();
            SaveItemsToFolder(items, savePath);
        }

        /// <summary>
        ///     从指定目录读取剪切板数据并放置到剪切板上
        /// </summary>
        /// <param name="savePath">指定目录</param>
        /// <returns>放置是否成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RestoreClipboardFromFolder(string savePath)
        {
            // A missing folder loads as an empty list, and copying that list empties the clipboard
            // yet still returns true if the clipboard could be opened.
            var items = LoadItemsFromFolder(savePath);
            return CopyToClipboard(items);
        }

        /// <summary>
        ///     读取剪切板上的数据
        /// </summary>
        /// <returns>剪切板上的数据列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReadOnlyCollection<ClipboardFormatData> ReadClipboardItems()
        {
            var items = new List<ClipboardFormatData>();
            // A failed open returns an empty list, so callers can't tell a clipboard that couldn't
            // be opened from an empty one.
            if (!Ops.OpenClipboard(IntPtr.Zero))
            {
                return new ReadOnlyCollection<ClipboardFormatData>(items);
            }

            var format = 0u;
            // Enumeration starts from 0, and each call is given the previous format; a returned 0
            // ends the loop.
            while ((format = Ops.EnumClipboardFormats(format)) != 0u)
            {
                // Stays "0" for formats that get no name lookup or whose lookup returns no
                // characters.
                var formatName = "0";
                ClipboardFormatData item;
                StringBuilder nameBuilder;
                // Only formats numbered above 14 are looked up, using a 100-character buffer.
                if (format > 14u)
                {
                    nameBuilder = new StringBuilder(100);
                    if (Ops.GetClipboardFormatName(format, nameBuilder, 100) > 0)
                    {
                        formatName = nameBuilder.ToString();
                    }
                }

                var handle = Ops.GetClipboardData(format);
                // Formats whose data handle is null are left out of the result.
                if (handle == IntPtr.Zero)
                {
                    continue;
                }

                var size = Native.GlobalMemory.GlobalSize(handle);
                var pointer = Native.GlobalMemory.GlobalLock(handle);
                byte[] data;
                if ((uint)size > 0u)
                {
                    data = new byte[(uint)size];
                    // The size passes through its string form into an int, so a size above
                    // Int32.MaxValue makes Convert.ToInt32 throw.
                    var length = Convert.ToInt32(size.ToString());
                    Marshal.Copy(pointer, data, 0, length);
                }
                else
                {
                    data = new byte[0];
                }

                item = new ClipboardFormatData(format, formatName, data);
                item.SetFormatName(formatName);
                items.Add(item);
            }

            Ops.CloseClipboard();
            return new ReadOnlyCollection<ClipboardFormatData>(items);
        }

        #endregion

        #region 数据操作

        /// <summary>
        ///     临时替换剪切板,以便操作输出后在还原
        /// </summary>
        /// <param name="action">执行的操作</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunWithClipboardSnapshot(Action action)
        {
            lock (snapshots)
            {
                // The snapshot is taken before the action runs; if the clipboard couldn't be
                // opened, the snapshot is empty and restoring it leaves the clipboard empty.
                snapshots.Push(ReadClipboardItems());
                try
                {
                    action();
                }
                finally
                {
                    // Restores in finally, so the earlier contents come back even when the action
                    // throws, and the exception still propagates after the restore.
                    CopyToClipboard(snapshots.Pop());
                }
            }
        }
        #endregion
    }
}
