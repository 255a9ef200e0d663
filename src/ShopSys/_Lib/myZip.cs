/*
 * Compresses files with gzip: a single file or byte array into one gzip output, or every file
 * directly inside a directory into one archive. For a folder, CompressFolder loads each file into
 * a SerializeFileInfo, serializes the list with BinaryFormatter into memory, and hands the rewound
 * stream to CreateCompressFile. DeCompressFolder inflates the archive into memory and passes it to
 * DeSerializeFiles, which deserializes through SerializeFileInfoBinder and writes each entry into
 * the target directory. Decompressing a single file sizes its buffer from the gzip trailer. A
 * folder archive holds a serialized list rather than raw file data, so DeCompressFolder is what
 * reads it back.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;

namespace ShopSys._Lib
{
    /// <summary>
    /// ファイルの圧縮、解凍を行うクラスです
    /// </summary>
    class myZip
    {
        /// <summary>
        /// ファイルをgzip方式で圧縮を行います。
        /// </summary>
        /// <param name="sourceFile">圧縮するファイル</param>
        /// <param name="destinationFile">出力ファイル</param>
        public static void CompressFile(string sourceFile, string destinationFile)
        {
            // Does the file exist
            if (!System.IO.File.Exists(sourceFile))
                throw new FileNotFoundException();

            // Open the file as a FileStream object.
            using (FileStream infile = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Create a byte array the size of the file
                // and read it into memory
                byte[] original = new byte[infile.Length];
                // A single Read is expected to fill the whole array; a short read throws
                // ApplicationException instead of compressing a truncated copy.
                int bytesRead = infile.Read(original, 0, original.Length);
                if (bytesRead != original.Length)
                    throw new ApplicationException();

                // Open a FileStream object for the output file.
                using (FileStream outfile = new FileStream(destinationFile, FileMode.Create,
                    FileAccess.Write))
                {
                    // Open a GZipStream and write the byte array to that stream
                    using (GZipStream output =
                       new GZipStream(outfile, CompressionMode.Compress, true))
                        output.Write(original, 0, original.Length);
                }
            }
        }

        /// <summary>
        /// byte配列をgzip方式で圧縮を行い、ファイルに出力します。
        /// </summary>
        /// <param name="source">圧縮するデータ</param>
        /// <param name="destinationFile">出力ファイル</param>
        public static void CompressFile(byte[] source, string destinationFile)
        {
            // FileMode.Create replaces any existing destination file.
            using (FileStream outfile = new FileStream(destinationFile, FileMode.Create,
                FileAccess.Write))
            {
                // The GZipStream leaves outfile open and is disposed first by the inner using,
                // which writes the gzip trailer before the outer using closes the file; closing
                // the file first would lose the trailer.
                using (GZipStream output = new GZipStream(outfile, CompressionMode.Compress, true))
                    output.Write(source, 0, source.Length);
            }
        }
        /// <summary>
        /// gzip方式で圧縮されたファイルを解凍します。
        /// </summary>
        /// <param name="sourceFile">圧縮されたファイル</param>
        /// <param name="destinationFile">出力ファイル</param>
        public static void DecompressFile(string sourceFile, string destinationFile)
        {
            // Does the file exist
            if (!System.IO.File.Exists(sourceFile))
                throw new FileNotFoundException();

            // Open the file as a FileStream object.
            using (FileStream infile = new FileStream(sourceFile, FileMode.Open))
            {
                // The last four bytes of a gzip file hold the uncompressed size modulo 2^32, so
                // the code seeks to Length-4 to read it, then resets to 0 so the GZipStream sees
                // the whole file.
                byte[] LengthBuffer = new byte[4];
                // A file shorter than four bytes gives a negative position, and setting it throws.
                int Length = (int)(infile.Length - 4);
                infile.Position = Length;

                infile.Read(LengthBuffer, 0, 4);
                infile.Position = 0;

                int DataLength = BitConverter.ToInt32(LengthBuffer, 0);
                // The 100 extra bytes let each Read ask for a full 100 bytes even near the end,
                // for example a 1,000-byte original gives DataLength 1000 and a 1,100-byte buffer.
                byte[] Buffer = new byte[DataLength + 100];

                using (GZipStream inStream = new GZipStream(infile, CompressionMode.Decompress, true))
                {
                    int offset = 0;
                    int totalCount = 0;
                    // Appends up to 100 bytes per Read at offset until Read returns 0; with 1,000
                    // bytes, ten reads fill offsets 0 to 999 and the next read asks for 1000 to
                    // 1099 and returns 0.
                    while (true)
                    {
                        // Read the chunk of gzip-stream to the 
                        // internal buffer.
                        int bytesRead = inStream.Read(Buffer, offset, 100);
                        if (bytesRead == 0)
                        {
                            // The end of the file was reached. 
                            break;
                        }

                        offset = offset + bytesRead;
                        // totalCount tracks the same value as offset and is the number of bytes
                        // written out.
                        totalCount = totalCount + bytesRead;
                    }
                    // FileMode.Create replaces any existing output file.
                    using (FileStream outfile = new FileStream(destinationFile, System.IO.FileMode.Create))
                    {
                        outfile.Write(Buffer, 0, totalCount);
                        outfile.Flush();
                    }
                }

            }
        }
        /// <summary>
        /// 指定したディレクトリを圧縮します
        /// </summary>
        /// <param name="dirPath">ディレクトリ</param>
        /// <param name="fileName">出力ファイル</param>
        public static void CompressFolder(String dirPath, String fileName)
        {
            // Only files directly in dirPath are collected, not subdirectories; each entry keeps
            // the full path from GetFiles and the whole file content in memory.
            ArrayList map = new ArrayList();
            foreach (String fName in Directory.GetFiles(dirPath))
            {
                byte[] bytes = File.ReadAllBytes(fName);
                SerializeFileInfo file = new SerializeFileInfo(fName, bytes);
                map.Add(file);
            }
            System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
            using (System.IO.Stream stream = new MemoryStream())
            {
                formatter.Serialize(stream, map);
                // Serialize leaves the position at the end; without the rewind CreateCompressFile,
                // which reads from the current position, would compress nothing.
                stream.Position = 0;
                CreateCompressFile(stream, fileName);
            }

        }

        /// <summary>
        /// 圧縮したファイルを指定したディレクトリに解凍します
        /// </summary>
        /// <param name="fileName">圧縮したファイル</param>
        /// <param name="dirPath">出力ディレクトリ</param>
        public static void DeCompressFolder(String fileName, String dirPath)
        {
            using (System.IO.Stream fileStream = File.OpenRead(fileName))
            {
                using (System.IO.Stream stream = new MemoryStream())
                {
                    // The whole decompressed archive is copied into memory in 4096-byte chunks
                    // before deserializing, and leaveOpen lets the outer using close the file.
                    using (GZipStream gzipStream = new GZipStream(fileStream, CompressionMode.Decompress,
                        true))
                    {
                        byte[] buffer = new byte[4096];
                        int count;
                        while ((count = gzipStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            stream.Write(buffer, 0, count);
                        }
                    }
                    stream.Flush();
                    // Rewinds so deserialization starts at the first byte written.
                    stream.Position = 0;

                    DeSerializeFiles(stream, dirPath);
                }
            }
        }

        /// <summary>
        /// シリアライズされたストリームから指定したディレクトリこファイルを復元する
        /// </summary>
        /// <param name="s">ストリーム</param>
        /// <param name="dirPath">ディレクトリ</param>
        private static void DeSerializeFiles(System.IO.Stream s, String dirPath)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new SerializeFileInfoBinder();
            // The whole graph is deserialized before the loop, so a type rejected by the binder
            // throws before any output file is created.
            ArrayList arrayList = (ArrayList)formatter.Deserialize(s);
            foreach (SerializeFileInfo file in arrayList)
            {
                // Path.GetFileName strips the stored directory so every entry lands directly in
                // dirPath; an entry whose name matches an existing file replaces it through
                // FileMode.Create.
                String FilePath = Path.Combine(dirPath, Path.GetFileName(file.FileName));
                using (FileStream writeTxtStream = new FileStream(FilePath, FileMode.Create,
                    FileAccess.Write))
                {
                    writeTxtStream.Write(file.FileBuffer, 0, file.FileBuffer.Length);
                    writeTxtStream.Close();
                }
            }
        }
        /// <summary>
        /// ストリームを圧縮してファイルに出力する
        /// </summary>
        /// <param name="source">圧縮するストリーム</param>
        /// <param name="destinationName">出力ファイル</param>
        private static void CreateCompressFile(System.IO.Stream source, string destinationName)
        {
            using (System.IO.Stream destination = new FileStream(destinationName, FileMode.Create,
                FileAccess.Write))
            {
                // Without leaveOpen, disposing the GZipStream also closes destination; the gzip
                // data is completed when the inner using ends.
                using (GZipStream output = new GZipStream(destination, CompressionMode.Compress))
                {
                    byte[] buffer = new byte[4096];
                    int count;
                    while ((count = source.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        output.Write(buffer, 0, count);
                    }
                }
            }
        }
    }

    /// <summary>
    /// ファイルの情報をシリアライズするクラスです。
    /// </summary>
    [Serializable()]
    class SerializeFileInfo
    {
        /// <summary>
        /// Holds the path as returned by Directory.GetFiles, directory included; only its file name
        /// part is used when restoring.
        /// </summary>
        String fileName;
        public String FileName
        {
            get
            {
                return fileName;
            }
        }
        byte[] fileBuffer;
        public byte[] FileBuffer
        {
            get
            {
                return fileBuffer;
            }
        }
        public SerializeFileInfo(String name, byte[] buffer)
        {
            this.fileName = name;
            this.fileBuffer = buffer;
        }
    }

    /// <summary>
    /// 復元時に許可された型だけを読み込むためのバインダーです。
    /// </summary>
    sealed class SerializeFileInfoBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Only the type name is compared and assemblyName is ignored. The accepted set is the
        /// ArrayList, the object[] it stores its items in, the string and byte[] fields of
        /// SerializeFileInfo, and SerializeFileInfo itself; any other name throws
        /// SerializationException and aborts Deserialize.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(ArrayList).FullName)
                return typeof(ArrayList);
            if (typeName == typeof(object[]).FullName)
                return typeof(object[]);
            if (typeName == typeof(byte[]).FullName)
                return typeof(byte[]);
            if (typeName == typeof(string).FullName)
                return typeof(string);
            if (typeName == typeof(SerializeFileInfo).FullName)
                return typeof(SerializeFileInfo);
            throw new System.Runtime.Serialization.SerializationException("Unexpected type: " + typeName);
        }
    }
}
