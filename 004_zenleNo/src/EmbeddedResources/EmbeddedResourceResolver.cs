using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;

namespace EmbeddedResources
{
    internal partial class EmbeddedResourceResolver
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string[] GetManifestResourceNames(object assembly)
        {
            // Only the assembly holding the type behind this token gets merged names; any other
            // assembly is answered with its own list unchanged.
            if ((Assembly)assembly == Type.GetTypeFromHandle(MetadataTokens.MetadataTokenResolver.GetTypeHandle(33554638)).Assembly)
            {
                // Loading is lazy; the first name query or resolve event triggers it.
                if (!EmbeddedResourceResolver.isLoaded)
                {
                    EmbeddedResourceResolver.hCTBxlpr7J();
                }

                List<string> names = new List<string>();
                // Names from this assembly come first, then those of the loaded resource assembly;
                // duplicates are kept, not removed.
                names.AddRange(((Assembly)assembly).GetManifestResourceNames());
                names.AddRange(((Assembly)EmbeddedResourceResolver.resourceAssembly).GetManifestResourceNames());
                return names.ToArray();
            }

            return ((Assembly)assembly).GetManifestResourceNames();
        }

        /// <summary>
        /// Starts empty so a resolve event before loading finds no match instead of failing on
        /// null.
        /// </summary>
        private static object resourceNames = new string[0];
        private static object resourceAssembly = null;
        private static bool isLoaded = false;
        /// <summary>
        /// Guards against subscribing the handler more than once, since every startup class calls
        /// Register.
        /// </summary>
        private static bool isRegistered = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Assembly OnResourceResolve(object sender, object args)
        {
            if (!EmbeddedResourceResolver.isLoaded)
            {
                EmbeddedResourceResolver.hCTBxlpr7J();
            }

            string name = ((ResolveEventArgs)args).Name;
            // A linear scan by exact, case-sensitive name; no match returns null so the runtime
            // keeps looking elsewhere.
            for (int index = 0; index < ((Array)resourceNames).Length; index++)
            {
                if ((string)((object[])resourceNames)[index] == name)
                {
                    return (Assembly)EmbeddedResourceResolver.resourceAssembly;
                }
            }

            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EmbeddedResourceResolver()
        {
            // Constructing an instance is what subscribes the handler; the instance itself is
            // discarded.
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(EmbeddedResourceResolver.OnResourceResolve);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Register()
        {
            if (!EmbeddedResourceResolver.isRegistered)
            {
                // The flag is set before subscribing, so a reentrant call during construction does
                // not subscribe twice.
                EmbeddedResourceResolver.isRegistered = true;
                new EmbeddedResourceResolver();
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceStream(object assembly, object name)
        {
            return ((Assembly)assembly).GetManifestResourceStream((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseStream(object reader)
        {
            return ((System.IO.BinaryReader)reader).BaseStream;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPosition(object stream, long position)
        {
            ((Stream)stream).Position = position;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetLength(object stream)
        {
            return ((Stream)stream).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadBytes(object reader, int count)
        {
            return ((System.IO.BinaryReader)reader).ReadBytes(count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Decompress(object data)
        {
            return Codec.Decompress(data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadAssembly(object rawAssembly)
        {
            return Assembly.Load((byte[])rawAssembly);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceNames(object assembly)
        {
            return ((Assembly)assembly).GetManifestResourceNames();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        internal partial class Codec 
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static uint ReadUInt32(void* source, uint size)
            {
                uint value = 0;
                // On little-endian hosts all four bytes are read whatever the size, so the source
                // needs four readable bytes even when size is below 4.
                if (BitConverter.IsLittleEndian)
                {
                    value = *((uint*)source);
                }

                else
                {
                    byte* bytes = (byte*)source;
                    uint length = size;

                    // Sizes outside 1 to 4 leave the value at 0.
                    switch (length)
                    {
                        case 4:
                            // Bytes are assembled least significant first, so stored data stays
                            // little-endian on any host; for example bytes 01 02 give 0x0201.
                            value = ((uint)(*bytes) | (uint)(bytes[1]) << 8 | (uint)(bytes[2]) << 16 | (uint)(bytes[3]) << 24);
                            break;

                        case 3:
                            value = ((uint)(*bytes) | (uint)(bytes[1]) << 8 | (uint)(bytes[2]) << 16);
                            break;

                        case 2:
                            value = ((uint)(*bytes) | (uint)(bytes[1]) << 8);
                            break;

                        case 1:
                            value = (*bytes);
                            break;
                    }
                }

                return value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static void WriteUInt32(uint value, void* target, uint size)
            {
                // On little-endian hosts sizes 2 and 3 still write four bytes, so the target must
                // have room past the requested size.
                if (BitConverter.IsLittleEndian)
                {
                    uint length = size;
                    switch (length)
                    {
                        case 2:
                        case 3:
                        case 4:
                            *((int*)target) = (int)value;
                            break;

                        case 1:
                            *((byte*)target) = (byte)value;
                            break;
                    }
                }

                else
                {
                    byte* bytes = (byte*)target;
                    uint count = size;


                    switch (count)
                    {
                        case 4:
                            *bytes = (byte)value;
                            bytes[1] = (byte)(value >> 8);
                            bytes[2] = (byte)(value >> 16);
                            bytes[3] = (byte)(value >> 24);
                            break;

                        case 3:
                            *bytes = (byte)value;
                            bytes[1] = (byte)(value >> 8);
                            bytes[2] = (byte)(value >> 16);
                            break;

                        case 2:
                            *bytes = (byte)value;
                            bytes[1] = (byte)(value >> 8);
                            break;

                        case 1:
                            *bytes = (byte)value;
                            break;
                    }
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static bool BytesEqual(void* first, void* second, uint count)
            {
                bool equal = true;
                // The loop stops at the first differing byte; a count of 0 returns true.
                for (uint index = 0; equal && index < count; equal = (((byte*)first)[index] == ((byte*)second)[index]), index++)
                {
                }

                return equal;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static bool MatchesAscii(void* data, object text)
            {
                // Compares only as many bytes as the ASCII form of the text, so data may be longer
                // than the text.
                byte[] bytes = (byte[])EncodeString(GetAsciiEncoding(), text);
                fixed (byte* pointer = bytes)
                {
                    bool equal = BytesEqual(data, pointer, (uint)bytes.Length);
                    return equal;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static void Fill(void* target, byte value, uint count)
            {
                for (uint index = 0; index < count; index++)
                {
                    ((byte*)target)[index] = value;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static void CopyBytes(void* target, void* source, uint count)
            {
                for (uint index = 0; index < count; index++)
                {
                    ((byte*)target)[index] = ((byte*)source)[index];
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static void CopyAscii(void* target, object text)
            {
                byte[] bytes = (byte[])EncodeString(GetAsciiEncoding(), text);
                fixed (byte* pointer = bytes)
                {
                    CopyBytes(target, pointer, (uint)bytes.Length);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static void CopyBlock(byte* target, byte* source, uint count)
            {
                if (BitConverter.IsLittleEndian)
                {
                    byte* end;


                    // Short copies still move a full four bytes, and longer ones go in four-byte
                    // steps that can pass the end by up to three bytes, so both buffers need
                    // slack.
                    if (count < 5)
                    {
                        *((int*)target) = (*((int*)source));
                    }

                    else
                    {
                        end = target + count;
                        while (target < end)
                        {
                            *((int*)target) = (*((int*)source));
                            target += sizeof(uint);
                            source += sizeof(uint);
                        }
                    }

                }

                else
                {
                    if (count > 8)
                    {
                        // The byte-wise helper is used only when the source range ends before the
                        // target starts; otherwise bytes are copied forward one at a time, which
                        // repeats earlier output when the ranges overlap.
                        if ((source + count) < target)
                        {
                            CopyBytes(target, source, count);
                            return;
                        }
                    }

                    byte* end = target + count;

                    while (target < end)
                    {
                        *target = (*source);
                        target++;
                        source++;
                    }
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static uint ComputeImageSize(object data)
            {
                return GetSize(data, 0, DataKind.PortableExecutable);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static uint GetDecompressedSize(object data, uint offset)
            {
                return GetSize(data, offset, DataKind.ResourceCompressed);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static byte[] ReadFileBytes(object path)
            {
                byte[] buffer = null;
                FileStream stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                try
                {
                    // The buffer is sized from the stream length, which must fit in an int.
                    buffer = new byte[GetStreamLength(stream)];
                    ReadStream(stream, buffer, 0, buffer.Length);
                }

                finally
                {
                    // The file is closed even when reading throws.
                    CloseStream(stream);
                }

                return buffer;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] CompressFile(object path)
            {
                byte[] data = (byte[])LoadFileBytes(path);
                return (byte[])CompressData(data);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] DecompressFile(object path)
            {
                byte[] data = (byte[])LoadFileBytes(path);
                return (byte[])DecompressData(data);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] Compress(object data)
            {
                // Compresses the whole array, starting at offset 0.
                return (byte[])CompressRangeData(data, 0u, ToUInt32(((Array)data).Length));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] Decompress(object data)
            {
                return (byte[])DecompressAtData(data, 0u);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] CompressRange(object data, uint offset, uint length)
            {
                // The output buffer allows 36000 bytes beyond the input length so data that does
                // not shrink still fits; for 1000 input bytes it holds 37000.
                byte[] buffer = new byte[(length + 36000)];
                uint written = CompressInto(data, offset, buffer, length);
                // The result is trimmed to the bytes actually written.
                byte[] result = new byte[written];
                for (uint index = 0; index < written; index++)
                {
                    result[index] = buffer[index];
                }

                return result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static byte[] DecompressAt(object data, uint offset)
            {
                uint size = QueryDecompressedSize(data, offset);

                byte[] result = null;
                // A size of 0 yields null rather than an empty array, so callers must check for
                // null.
                if (size > 0)
                {
                    result = new byte[size];
                    DecompressInto(data, offset, result);
                }

                return result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Codec()
            {
                TouchInitializer();
                SIxi08vyH8ATC2iWeTc(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static object GetAsciiEncoding()
            {
                return Encoding.ASCII;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static object EncodeString(object encoding, object text)
            {
                return ((Encoding)encoding).GetBytes((string)text);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe private static uint GetSize(object data, uint offset, DataKind kind)
            {
                return BkwBdTeKKt(data, offset, kind);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static uint GetImageSize(object data)
            {
                return ComputeImageSize(data);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static void InitializeArray(object array, RuntimeFieldHandle field)
            {
                System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((Array)array, field);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
            {
                return File.Open((string)path, mode, access, share);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static long GetStreamLength(object stream)
            {
                return ((Stream)stream).Length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static int ReadStream(object stream, object buffer, int offset, int count)
            {
                return ((Stream)stream).Read((byte[])buffer, offset, count);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static void CloseStream(object stream)
            {
                ((Stream)stream).Close();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static object LoadFileBytes(object path)
            {
                return ReadFileBytes(path);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static object CompressData(object data)
            {
                return Compress(data);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static object DecompressData(object data)
            {
                return Decompress(data);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static uint ToUInt32(int value)
            {
                // Convert throws on a negative value rather than wrapping it.
                return (Convert.ToUInt32(value));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static object CompressRangeData(object data, uint offset, uint length)
            {
                return CompressRange(data, offset, length);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static object DecompressAtData(object data, uint offset)
            {
                return DecompressAt(data, offset);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static uint CompressInto(object data, uint offset, object buffer, uint length)
            {
                return BkPBr7QbfC(data, offset, buffer, length);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static uint QueryDecompressedSize(object data, uint offset)
            {
                return GetDecompressedSize(data, offset);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static uint DecompressInto(object data, uint offset, object buffer)
            {
                return Cc0BQ9i9MZ(data, offset, buffer);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            unsafe internal static void TouchInitializer()
            {
                ModuleStartup.ModuleInitializer.Touch();
            }
        }
    }
}
