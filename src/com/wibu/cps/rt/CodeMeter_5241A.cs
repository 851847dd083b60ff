/*
 * Computes native memory layouts for primitive and struct types and uses them to copy values to
 * and from unmanaged buffers; it also forwards runtime requests through
 * XZOqx0aSVbDY.ivx().ivw<...>. LayoutInfo places members at aligned offsets. PrimitiveMarshaller
 * builds a fresh LayoutInfo tree per type with GetLayout and walks struct fields in the same order
 * when reading or writing. CallMovedCodeMarshalled joins the two halves: the input is serialized
 * to a byte list, MoveCode fills a zeroed output buffer sized to Out's layout, and that buffer is
 * read back as Out. CodeMeterRuntime keeps the active API assembly in a static field under
 * syncRoot and an unload-handler flag under unloadLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Exposes one entry point that forwards to EZHG1Y0N7k9FD25ktPVh_.ivk() in the com.wibu.cps.rt
/// namespace.
/// </summary>
internal class ProtectionBootstrap
{
    internal static void EnsureInitialized()
    {
        com.wibu.cps.rt.EZHG1Y0N7k9FD25ktPVh_.ivk();
    }
}
namespace com.wibu.cps.rt
{
    /// <summary>
    /// Describes one type's native size and alignment and, for composites, each member's layout
    /// with its byte offset; the marshaller's field walks depend on Members being in AddMember
    /// order.
    /// </summary>
    class LayoutInfo
    {
        
        /// <summary>
        /// Unpadded end of the last member; AlignedSize rounds it up to Alignment.
        /// </summary>
        internal uint Size;

        internal byte Alignment;

        /// <summary>
        /// Pairs of child layout and byte offset from the start of this layout, in insertion order.
        /// </summary>
        internal List<ValueTuple<LayoutInfo, uint>> Members;

        internal LayoutInfo(uint size, byte alignment)
        {
            this.Size = size;
            this.Alignment = alignment;
            this.Members = new List<ValueTuple<LayoutInfo, uint>>();
        }

        /// <summary>
        /// Example: Size 9 with alignment 4 gives 12. This padded size is what PrimitiveMarshaller
        /// allocates, and it is what AddMember adds to Size for a nested member.
        /// </summary>
        internal uint AlignedSize
        {
            get { return AlignUp(this.Size, this.Alignment); }
        }

        /// <summary>
        /// Raises this layout's alignment to the member's, places the member at the first offset on
        /// the member's alignment, and advances Size by the member's padded size. Example starting
        /// from an empty layout: a 2-byte int16 goes at 0 (Size 2). A 4-byte int32 with alignment 4
        /// then goes at 4 (Size 8, Alignment 4). A byte then goes at 8 (Size 9, AlignedSize 12).
        /// </summary>
        internal uint AddMember(LayoutInfo member)
        {
            this.Alignment = Math.Max(this.Alignment, member.Alignment);
            uint offset = LayoutInfo.AlignUp(this.Size, member.Alignment);
            this.Size = offset + member.AlignedSize;
            this.Members.Add(new ValueTuple<LayoutInfo, uint>(member, offset));
            return offset;
        }

        /// <summary>
        /// Adds alignment minus one, then clears the low bits, because + binds tighter than &amp;;
        /// the result is correct only for power-of-two alignments. Example: 5 with alignment 4
        /// gives (5+3) &amp; ~3 = 8, and 8 stays 8.
        /// </summary>
        private static uint AlignUp(uint value, byte alignment)
        {
            return value + (alignment - 1u) & ~(alignment - 1u);
        }

        /// <summary>
        /// Starting point for a struct: size 0 and alignment 1, so the first member lands at offset
        /// 0 and sets the alignment.
        /// </summary>
        internal static LayoutInfo CreateEmpty()
        {
            return new LayoutInfo(0u, 1);
        }

        /// <summary>
        /// Used with StructLayoutAttribute.Size; a minimum below the computed size, such as 0,
        /// changes nothing.
        /// </summary>
        internal void EnsureMinimumSize(uint minimum)
        {
            this.Size = Math.Max(minimum, this.Size);
        }

        /// <summary>
        /// Caps the alignment at the pack value, and a pack of 0 leaves it unchanged. Example: an
        /// int64 layout with alignment 8 packed at 4 gets alignment 4.
        /// </summary>
        internal void LimitAlignment(byte pack)
        {
            if (pack != 0)
            {
                this.Alignment = Math.Min(pack, this.Alignment);
            }
        }
    }
    internal partial struct PrimitiveMarshaller
    {

        /// <summary>
        /// Per-size alignments used by the Create…Layout methods; they are fixed at construction
        /// and are 2, 4 and 8 for Default.
        /// </summary>
        private readonly byte int16Alignment;

        private readonly byte int32Alignment;

        private readonly byte int64Alignment;

        private LayoutInfo CreateInt16Layout()
        {
            return new LayoutInfo(2u, this.Int16Alignment);
        }

        /// <summary>
        /// Reinterprets the bits rather than converting, so -1 is written as the byte 0xFF.
        /// </summary>
        private void WriteSByte(sbyte a, IntPtr b)
        {
            this.WriteByte(unchecked((byte)a), b);
        }

        /// <summary>
        /// Replaces the boxed a with a value read from b. The reader is chosen by a's runtime type
        /// name, so a must be a non-null box of the target type. Any type not listed is treated as
        /// a struct and read field by field using layout c; primitive reads ignore c.
        /// </summary>
        internal void ReadValue(ref object a, IntPtr b, LayoutInfo c)
        {
            switch (a.GetType().FullName)
            {
                case "System.Byte":
                    this.ReadByte(ref a, b);
                    return;
                case "System.SByte":
                    this.ReadSByte(ref a, b);
                    return;
                case "System.Boolean":
                    this.ReadBoolean(ref a, b);
                    return;
                case "System.Int16":
                    this.ReadInt16(ref a, b);
                    return;
                case "System.UInt16":
                    this.ReadUInt16(ref a, b);
                    return;
                case "System.Char":
                    this.ReadChar(ref a, b);
                    return;
                case "System.Int32":
                    this.ReadInt32(ref a, b);
                    return;
                case "System.UInt32":
                    this.ReadUInt32(ref a, b);
                    return;
                case "System.Int64":
                    this.ReadInt64(ref a, b);
                    return;
                case "System.UInt64":
                    this.ReadUInt64(ref a, b);
                    return;
            }
            // Struct fallback: each nested field recurses back into ReadValue with its own child
            // layout.
            this.TBVciZSJZu6cxS48BK1azzB(ref a, b, c);
        }

        private void ReadBoolean(ref object a, IntPtr b)
        {
            // Any non-zero byte reads as true.
            a = System.Runtime.InteropServices.Marshal.ReadByte(b) != 0;
        }

        private void ReadInt16(ref object a, IntPtr b)
        {
            a = System.Runtime.InteropServices.Marshal.ReadInt16(b);
        }

        private void ReadChar(ref object a, IntPtr b)
        {
            // A char is stored as its 16-bit UTF-16 code unit.
            a = (char)System.Runtime.InteropServices.Marshal.ReadInt16(b);
        }

        private void WriteInt32(int a, IntPtr b)
        {
            System.Runtime.InteropServices.Marshal.WriteInt32(b, a);
        }

        private void WriteByte(byte a, IntPtr b)
        {
            System.Runtime.InteropServices.Marshal.WriteByte(b, a);
        }

        private void ReadInt32(ref object a, IntPtr b)
        {
            a = System.Runtime.InteropServices.Marshal.ReadInt32(b);
        }

        /// <summary>
        /// Builds a full layout only to get the padded size; nothing is cached, so every call
        /// repeats the reflection walk.
        /// </summary>
        private uint GetAlignedSize(Type a)
        {
            return this.GetLayout(a).AlignedSize;
        }

        private void WriteUInt16(ushort a, IntPtr b)
        {
            this.WriteInt16(unchecked((short)a), b);
        }

        private LayoutInfo CreateInt32Layout()
        {
            return new LayoutInfo(4u, this.Int32Alignment);
        }

        /// <summary>
        /// The layout comes from the static type T, while WriteValue dispatches on the runtime
        /// value; b must point to at least T's padded size in bytes.
        /// </summary>
        internal void Write<T>(T a, IntPtr b)
        {
            LayoutInfo layout = this.GetLayout(typeof(T));
            this.WriteValue(a, b, layout);
        }

        private void WriteInt16(short a, IntPtr b)
        {
            System.Runtime.InteropServices.Marshal.WriteInt16(b, a);
        }

        private void WriteInt64(long a, IntPtr b)
        {
            System.Runtime.InteropServices.Marshal.WriteInt64(b, a);
        }

        /// <summary>
        /// Each alignment is checked before it is stored; a value such as 3 throws
        /// ArgumentException naming the parameter.
        /// </summary>
        internal PrimitiveMarshaller(byte a, byte b, byte c)
        {
            PrimitiveMarshaller.EnsurePowerOfTwo(a, "int16Align");
            this.int16Alignment = a;
            PrimitiveMarshaller.EnsurePowerOfTwo(b, "int32Align");
            this.int32Alignment = b;
            PrimitiveMarshaller.EnsurePowerOfTwo(c, "int64Align");
            this.int64Alignment = c;
        }

        /// <summary>
        /// Lays out every instance field in GetRuntimeFields order, capping each field's alignment
        /// at the struct's Pack, then raises the size to the declared Size. GetLayout returns a new
        /// LayoutInfo on each call, so LimitAlignment changes only this struct's copy.
        /// </summary>
        private LayoutInfo CreateStructLayout(Type a)
        {
            LayoutInfo layout = LayoutInfo.CreateEmpty();
            byte pack = (byte)a.StructLayoutAttribute.Pack;
            foreach (System.Reflection.FieldInfo current in System.Linq.Enumerable.Where<System.Reflection.FieldInfo>(
                System.Reflection.RuntimeReflectionExtensions.GetRuntimeFields(a), 
                field => !field.IsStatic))
            {
                LayoutInfo fieldLayout = this.GetLayout(current.FieldType);
                fieldLayout.LimitAlignment(pack);
                layout.AddMember(fieldLayout);
            }
            layout.EnsureMinimumSize((uint)a.StructLayoutAttribute.Size);
            return layout;
        }

        /// <summary>
        /// Hands fill a zeroed buffer of T's padded size along with its length. If fill returns
        /// true the buffer is read as T; otherwise default(T) is returned. The read happens inside
        /// the callback because the buffer is freed once icr returns.
        /// </summary>
        internal T Deserialize<T>(Func<IntPtr, uint, bool> fill) where T : struct
        {
            // Copied to a local because a lambda inside a struct cannot capture this.
            PrimitiveMarshaller marshaller = this;
            return this.icr<T, T>(new Func<IntPtr, int, T>((pointer, size) =>
            {
                if (fill.Invoke(pointer, (uint)size))
                {
                    return marshaller.Read<T>(pointer);
                }
                return default(T);
            }));
        }

        private void WriteUInt64(ulong a, IntPtr b)
        {
            this.WriteInt64(unchecked((long)a), b);
        }

        private void ReadUInt32(ref object a, IntPtr b)
        {
            a = unchecked((uint)System.Runtime.InteropServices.Marshal.ReadInt32(b));
        }

        private void ReadUInt64(ref object a, IntPtr b)
        {
            a = unchecked((ulong)System.Runtime.InteropServices.Marshal.ReadInt64(b));
        }

        /// <summary>
        /// Mirror of ReadValue: dispatches on the runtime type with is checks, and any type not
        /// listed is written as a struct, field by field, through idb using layout c.
        /// </summary>
        private void WriteValue(object a, IntPtr b, LayoutInfo c)
        {
            if (a is byte)
            {
                this.WriteByte((byte)a, b);
                return;
            }
            if (a is sbyte)
            {
                this.WriteSByte((sbyte)a, b);
                return;
            }
            if (a is bool)
            {
                this.WriteBoolean((bool)a, b);
                return;
            }
            if (a is short)
            {
                this.WriteInt16((short)a, b);
                return;
            }
            if (a is ushort)
            {
                this.WriteUInt16((ushort)a, b);
                return;
            }
            if (a is char)
            {
                this.WriteChar((char)a, b);
                return;
            }
            if (a is int)
            {
                this.WriteInt32((int)a, b);
                return;
            }
            if (a is uint)
            {
                this.WriteUInt32((uint)a, b);
                return;
            }
            if (a is long)
            {
                this.WriteInt64((long)a, b);
                return;
            }
            if (a is ulong)
            {
                this.WriteUInt64((ulong)a, b);
                return;
            }
            this.idb(a, b, c);
        }

        internal void ReadByte(ref object a, IntPtr b)
        {
            a = System.Runtime.InteropServices.Marshal.ReadByte(b);
        }

        private void ReadUInt16(ref object a, IntPtr b)
        {
            a = (ushort)System.Runtime.InteropServices.Marshal.ReadInt16(b);
        }

        private LayoutInfo CreateByteLayout()
        {
            return new LayoutInfo(1u, 1);
        }

        /// <summary>
        /// Shared marshaller with 2-, 4- and 8-byte alignments for 16-, 32- and 64-bit values,
        /// assigned in the static constructor.
        /// </summary>
        internal static readonly PrimitiveMarshaller Default;

        private static void EnsurePowerOfTwo(byte a, string b)
        {
            // A power of two has a single set bit, so a & (a - 1) is 0 for it. Example: 4 & 3 = 0
            // passes, while 6 & 5 = 4 throws.
            if ((a & a - 1) != 0)
            {
                throw new ArgumentException("The alignment is not a power of two.", b);
            }
        }

        private void WriteBoolean(bool a, IntPtr b)
        {
            // Writes true as 1 and false as 0.
            this.WriteByte(Convert.ToByte(a), b);
        }

        /// <summary>
        /// Writes a into a zeroed buffer of T's padded size and copies all of it out, so padding
        /// bytes appear as zeros. The list length equals T's padded size.
        /// </summary>
        internal List<byte> Serialize<T>(T a)
        {
            PrimitiveMarshaller marshaller = this;
            return this.icr<T, List<byte>>(new Func<IntPtr, int, List<byte>>((pointer, size) =>
            {
                byte[] array = new byte[size];
                marshaller.Write<T>(a, pointer);
                System.Runtime.InteropServices.Marshal.Copy(pointer, array, 0, size);
                return System.Linq.Enumerable.ToList<byte>(array);
            }));
        }

        /// <summary>
        /// Boxes default(T) first so that ReadValue can dispatch on T's runtime type and fill the
        /// box; the result is then unboxed.
        /// </summary>
        internal T Read<T>(IntPtr a) where T : struct
        {
            object obj = default(T);
            LayoutInfo layout = this.GetLayout(typeof(T));
            this.ReadValue(ref obj, a, layout);
            return (T)obj;
        }

        private void WriteUInt32(uint a, IntPtr b)
        {
            this.WriteInt32(unchecked((int)a), b);
        }

        private void ReadInt64(ref object a, IntPtr b)
        {
            a = System.Runtime.InteropServices.Marshal.ReadInt64(b);
        }

        internal byte Int32Alignment
        {
            get { return this.int32Alignment; }
        }

        private void ReadSByte(ref object a, IntPtr b)
        {
            a = (sbyte)System.Runtime.InteropServices.Marshal.ReadByte(b);
        }

        /// <summary>
        /// Maps the ten listed primitive type names to fixed-size layouts with the configured
        /// alignments. Every other type, including enums and types whose FullName is null, goes
        /// through CreateStructLayout.
        /// </summary>
        internal LayoutInfo GetLayout(Type a)
        {
            string fullName = a.FullName;
            if (fullName != null)
            {
                if (fullName.Equals("System.UInt16") || fullName.Equals("System.Char") || fullName.Equals("System.Int16"))
                {
                    return this.CreateInt16Layout();
                }
                if (fullName.Equals("System.UInt32") || fullName.Equals("System.Int32"))
                {
                    return this.CreateInt32Layout();
                }
                if (fullName.Equals("System.UInt64") || fullName.Equals("System.Int64"))
                {
                    return this.CreateInt64Layout();
                }
                if (fullName.Equals("System.Boolean") || fullName.Equals("System.SByte") || fullName.Equals("System.Byte"))
                {
                    return this.CreateByteLayout();
                }
            }
            return this.CreateStructLayout(a);
        }

        internal byte Int64Alignment
        {
            get { return this.int64Alignment; }
        }

        private LayoutInfo CreateInt64Layout()
        {
            return new LayoutInfo(8u, this.Int64Alignment);
        }

        internal byte Int16Alignment
        {
            get { return this.int16Alignment; }
        }

        private void WriteChar(char a, IntPtr b)
        {
            System.Runtime.InteropServices.Marshal.WriteInt16(b, a);
        }

        static PrimitiveMarshaller()
        {
            PrimitiveMarshaller.Default = new PrimitiveMarshaller(2, 4, 8);
        }

        /// <summary>
        /// Reads each field of the boxed struct a from its offset in the layout c.
        /// </summary>
        private void TBVciZSJZu6cxS48BK1azzB(ref object a, IntPtr b, LayoutInfo c)
        {
            // Members are matched to fields by position, so this walk must enumerate fields in the
            // same order, with the same non-static filter, as CreateStructLayout.
            int index = 0;
            foreach (var field in System.Reflection.RuntimeReflectionExtensions.GetRuntimeFields(a.GetType()).Where(f => !f.IsStatic))
            {
                var (layout, offset) = c.Members[index++];
                // Each field starts as a fresh default instance so that ReadValue has a box of the
                // right type to dispatch on.
                object fieldValue = Activator.CreateInstance(field.FieldType);
                this.ReadValue(ref fieldValue, b + (int)offset, layout);
                // SetValue on the boxed struct a updates the box itself, which the caller later
                // unboxes.
                field.SetValue(a, fieldValue);
            }
        }

        /// <summary>
        /// Writes each field of the struct a at its offset in the layout c.
        /// </summary>
        private void idb(object a, IntPtr b, LayoutInfo c)
        {
            // Uses the same field order and filter as CreateStructLayout so that the index lines
            // up with c.Members.
            int index = 0;
            foreach (var field in System.Reflection.RuntimeReflectionExtensions.GetRuntimeFields(a.GetType()).Where(f => !f.IsStatic))
            {
                var (layout, offset) = c.Members[index++];
                this.WriteValue(field.GetValue(a), b + (int)offset, layout);
            }
        }

        /// <summary>
        /// Hands f a zeroed buffer of T's padded size and frees it after.
        /// </summary>
        private TResult icr<T, TResult>(Func<IntPtr, int, TResult> f)
        {
            // A size of 0 is raised to 1 only for the allocation; the zeroing copy and the
            // callback still receive the real size.
            int size = (int)this.GetAlignedSize(typeof(T));
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(Math.Max(size, 1));
            try
            {
                // Zeroing first means padding and any bytes the callback leaves unwritten read as
                // 0.
                System.Runtime.InteropServices.Marshal.Copy(new byte[size], 0, buffer, size);
                return f(buffer, size);
            }
            finally
            {
                // The buffer is freed even if f throws, so f must not keep the pointer past its
                // return.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
        }
    }

    /// <summary>
    /// Most public entry points wrap their arguments in a parameter object, submit it with
    /// XZOqx0aSVbDY.ivx().ivw&lt;TResult&gt;, and return one value read from the result.
    /// </summary>
    internal static class CodeMeterRuntime
    {
        /// <summary>
        /// Stores the given code through a request. EnsureAssembly calls it with 0 after success;
        /// InitializeApi and GetSystemEntry call it with -23 or -25 when a lookup fails.
        /// </summary>
        private static void SetLastError(int loadedWibuCmX64Error)
        {
            XZOqx0aSVbDY discard = XZOqx0aSVbDY.ivx();
            aod CmX64EntryParm = new aod();
            CmX64EntryParm.itu(loadedWibuCmX64Error);
            discard.ivw<wm_WadjZXTfIvZPL6Ywl3sTGIg1>(CmX64EntryParm);
        }

        /// <summary>
        /// Looks up the CodeMeter.Api type and its public instance CmAPIInfo method by reflection;
        /// if either is missing, it records -23 and returns false. Otherwise it calls CmAPIInfo on
        /// a new instance and passes the returned pointer, widened to ulong, in a request whose
        /// result decides success.
        /// </summary>
        private static bool InitializeApi(System.Reflection.Assembly assemblyCodeMeter)
        {
            System.Type cmAPIType = assemblyCodeMeter.GetType("CodeMeter.Api");
            if (cmAPIType == null)
            {
                CodeMeterRuntime.SetLastError(-23);
                return false;
            }
            System.Reflection.MethodInfo methodCmAPIInfo = cmAPIType.GetMethod("CmAPIInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            if (methodCmAPIInfo == null)
            {
                CodeMeterRuntime.SetLastError(-23);
                return false;
            }
            object cmAPIInstance = System.Activator.CreateInstance(cmAPIType);
            object returnValue = methodCmAPIInfo.Invoke(cmAPIInstance, new object[] { });
            XZOqx0aSVbDY discard = XZOqx0aSVbDY.ivx();
            ant CmX64EntryParm = new ant();
            // CmAPIInfo must return a boxed IntPtr; any other type makes this cast throw
            // InvalidCastException.
            CmX64EntryParm.ipc((ulong)((IntPtr)returnValue).ToInt64());
            return discard.ivw<anv>(CmX64EntryParm).Oi5BPVqdHn7whAns();
        }

        /// <summary>
        /// Runs under unloadLock, so a handler added by RegisterUnloadHandler is removed at most
        /// once.
        /// </summary>
        private static void UnregisterUnloadHandler()
        {
            lock (unloadLock)
            {
                if (unloadHandlerRegistered)
                {
                    AppDomain.CurrentDomain.DomainUnload -= new EventHandler(OnDomainUnload);
                    unloadHandlerRegistered = false;
                }
            }
        }

        /// <summary>
        /// Repeats the request until it reports status 1, or until the follow-up request, given the
        /// last error code, returns false. Each attempt copies outBufferSize bytes of the result
        /// into ptrOutBuffer before the status is checked, so after a failure the buffer holds the
        /// last attempt's bytes. Marshal.Copy throws if the result holds fewer bytes than that.
        /// </summary>
        private static bool MoveCode(uint isDeterministic, uint methodIndex, IntPtr ptrOutBuffer, uint outBufferSize, System.Collections.Generic.List<byte> inBuffer)
        {
            bool retry;
            do
            {
                ana CmX64EntryParm = new ana();

                CmX64EntryParm.ily(isDeterministic);
                CmX64EntryParm.J8rqEv5LkT4JjiHVVG4uec(methodIndex);
                CmX64EntryParm.ilx(inBuffer);
                CmX64EntryParm.OG5fDMHt3xaypqcfUHTA(outBufferSize);

                // Call the method
                ane discard = XZOqx0aSVbDY.ivx().ivw<ane>(CmX64EntryParm);

                // Access the result 
                System.Runtime.InteropServices.Marshal.Copy(discard.dAGZet_7dVyT6uVW().ToArray(), 0, ptrOutBuffer, (int)outBufferSize);

                if (discard.elgaBmmxrndi8zHY() == 1u)
                {
                    return true;
                }

                // On failure, the last error code decides whether another attempt is made.
                int lastWibuCmX64Error = CodeMeterRuntime.GetLastError();
                amm CmX64EntryParm2 = new amm();
                CmX64EntryParm2.iir(lastWibuCmX64Error);

                retry = XZOqx0aSVbDY.ivx().ivw<amo>(CmX64EntryParm2).MqJ9SRPq7xCwL5n();

            } while (retry);
            return false;
        }

        /// <summary>
        /// Creates a CodeMeter.HCMSysEntry from the given assembly and stores uiCmHandle in its
        /// public handle field.
        /// </summary>
        private static object CreateSystemEntry(uint uiCmHandle, System.Reflection.Assembly assemblyCodeMeter)
        {
            System.Type cmHandleType = assemblyCodeMeter.GetType("CodeMeter.HCMSysEntry");
            object cmHandleInstance = System.Activator.CreateInstance(cmHandleType);
            cmHandleType.GetField("handle").SetValue(cmHandleInstance, uiCmHandle);
            return cmHandleInstance;
        }

        public static bool QueryHandle(uint handle)
        {
            XZOqx0aSVbDY discard = XZOqx0aSVbDY.ivx();
            ame CmX64EntryParm = new ame();
            CmX64EntryParm.HJzbMBE1EWU9o5sDnKEd5IE(handle);
            return discard.ivw<UiSwfTZDe9jG1PgczOh6UkXYcHsk7_cB>(CmX64EntryParm).ihb();
        }

        /// <summary>
        /// Writes a 4-byte length prefix, the number of characters copied (at most capacity), then
        /// the UTF-16 characters directly after it. dest must hold at least 4 + capacity * 2 bytes.
        /// A null src leaves dest untouched.
        /// </summary>
        public static unsafe void CopyString(void* dest, string src, int capacity)
        {
            if (src == null)
                return;

            // Example: src "abcdef" with capacity 4 writes the prefix 4 and copies 8 bytes; no
            // terminator is added.
            int length = Math.Min(src.Length, capacity);
            *(int*)dest = length;

            byte* pString = (byte*)dest + 4;
            // Pins the string so its characters can be copied straight from managed memory; the
            // destination limit passed to MemoryCopy is capacity * 2 bytes.
            fixed (void* pSource = src)
                System.Buffer.MemoryCopy(pSource, pString, capacity * 2, length * 2);
        }

        /// <summary>
        /// Adds OnDomainUnload once; the flag stops repeated EnsureAssembly calls from adding
        /// duplicate handlers.
        /// </summary>
        private static void RegisterUnloadHandler()
        {
            lock (unloadLock)
            {
                if (!unloadHandlerRegistered)
                {
                    AppDomain.CurrentDomain.DomainUnload += new EventHandler(OnDomainUnload);
                    unloadHandlerRegistered = true;
                }
            }
        }

        public static bool CheckItem(uint hCmProCon, ushort usItemRef)
        {
            XZOqx0aSVbDY discard = XZOqx0aSVbDY.ivx();
            HRitGJQPAEMSGytzjLP9LEAq277cimy2s CmX64EntryParm = new HRitGJQPAEMSGytzjLP9LEAq277cimy2s();
            CmX64EntryParm.qxkP7Z8z02fdn72O1r9B3Dl(hCmProCon);
            CmX64EntryParm.ijl(usItemRef);
            return discard.ivw<jAF98UHyQEWU575zZEpPYZMIH6Jooy0A6O>(CmX64EntryParm).JrfBX_cip8Il7U3m();
        }

        /// <summary>
        /// Returns null when the assembly is foreign (recording -25), when EnsureAssembly fails, or
        /// when the handle translates to 0. A null assembly reuses the one already stored, which is
        /// why the entry is built from codeMeterAssembly rather than from the argument.
        /// </summary>
        public static object GetSystemEntry(uint uiCmHandle, System.Reflection.Assembly assemblyCodeMeter)
        {
            if (CodeMeterRuntime.IsForeignAssembly(assemblyCodeMeter))
            {
                CodeMeterRuntime.SetLastError(-25);
                return null;
            }
            if (!CodeMeterRuntime.EnsureAssembly(assemblyCodeMeter))
            {
                return null;
            }
            uint cmHandle = CodeMeterRuntime.TranslateHandle(uiCmHandle);
            if (cmHandle == 0u)
            {
                return null;
            }
            return CodeMeterRuntime.CreateSystemEntry(cmHandle, CodeMeterRuntime.codeMeterAssembly);
        }

        /// <summary>
        /// Sends the input bytes and the output size in one request, with no retry. Only on status
        /// 1 are inValueStruct and outValueStruct replaced from the two result byte lists; the
        /// status is returned either way.
        /// </summary>
        public static uint CallMovedCode<In, Out>(uint isDeterministic, uint methodIndex, ref In inValueStruct, ref Out outValueStruct)
        {
            apk<In> inBuffer = new apk<In>(inValueStruct);
            apk<Out> outBuffer = new apk<Out>();
            ana CmX64EntryParm = new ana();

            CmX64EntryParm.ily(isDeterministic);
            CmX64EntryParm.J8rqEv5LkT4JjiHVVG4uec(methodIndex);
            CmX64EntryParm.ilx(new System.Collections.Generic.List<byte>(inBuffer.cYSA51mCFs4gqzV()));
            CmX64EntryParm.OG5fDMHt3xaypqcfUHTA((uint)outBuffer.iyu());

            // Call the method
            ane discard = XZOqx0aSVbDY.ivx().ivw<ane>(CmX64EntryParm);

            // Access the result 
            if (discard.elgaBmmxrndi8zHY() == 1)
            {
                inValueStruct = new apk<In>(discard.vgn6oOMC0T2TYQ4().ToArray()).i72ruz79IfKHvmuFR();
                outValueStruct = new apk<Out>(discard.dAGZet_7dVyT6uVW().ToArray()).i72ruz79IfKHvmuFR();
            }
            return discard.elgaBmmxrndi8zHY();
        }

        public static bool CheckProtectionContext(uint hCmProCon)
        {
            XZOqx0aSVbDY discard = XZOqx0aSVbDY.ivx();
            bR30Uns6OMbKIhT30LiinRrfj CmX64EntryParm = new bR30Uns6OMbKIhT30LiinRrfj();
            CmX64EntryParm.gwhwBkil31VAEXyQWi0w_AO(hCmProCon);
            return discard.ivw<ani>(CmX64EntryParm).inl();
        }

        public static bool CheckHandle(uint handle)
        {
            XZOqx0aSVbDY discard = XZOqx0aSVbDY.ivx();
            alu CmX64EntryParm = new alu();
            CmX64EntryParm.iek(handle);
            return discard.ivw<ogr_JpdqFIgvFp91lrl7_adRFIAE4c>(CmX64EntryParm).iev();
        }

        public static int GetLastError()
        {
            return XZOqx0aSVbDY.ivx().ivw<Q0lT7_uUCN7v5rkylXiJ0QVbx1F>(new ano()).ioq();
        }

        /// <summary>
        /// Under syncRoot, submits a release request and clears the stored assembly only if it
        /// returns true. The unload handler is removed in either case, after the lock is released.
        /// </summary>
        public static bool Release()
        {
            bool usageLogged;

            lock (CodeMeterRuntime.syncRoot)
            {
                usageLogged = XZOqx0aSVbDY.ivx().ivw<aoi>(new aog()).auf9ccWcKGzMcdDj();

                if (usageLogged)
                {
                    codeMeterAssembly = null;
                }
            }

            CodeMeterRuntime.UnregisterUnloadHandler();

            return usageLogged;
        }

        /// <summary>
        /// A null assembly counts as not foreign; otherwise the lowercased simple name is compared
        /// against a single expected name.
        /// </summary>
        private static bool IsForeignAssembly(System.Reflection.Assembly assemblyCodeMeter)
        {
            return (assemblyCodeMeter != null) && (assemblyCodeMeter.GetName().Name.ToLower() != "wibucmnet");
        }

        /// <summary>
        /// With null, it succeeds only if an assembly is already stored; otherwise it records -25.
        /// With a different assembly, it releases the old one and initializes the new one; only if
        /// that succeeds does it store the new one and register the unload handler. Passing the
        /// same assembly again skips all of that. Each success ends by setting the last error to 0.
        /// </summary>
        private static bool EnsureAssembly(System.Reflection.Assembly actualAssemblyCodeMeter)
        {
            lock (CodeMeterRuntime.syncRoot)
            {
                if (actualAssemblyCodeMeter == null)
                {
                    if (CodeMeterRuntime.codeMeterAssembly == null)
                    {
                        CodeMeterRuntime.SetLastError(-25);
                        return false;
                    }
                    return true;
                }
                if ((System.Object)CodeMeterRuntime.codeMeterAssembly != (System.Object)actualAssemblyCodeMeter)
                {
                    if (null != actualAssemblyCodeMeter && null != CodeMeterRuntime.codeMeterAssembly)
                    {
                        // Release takes syncRoot again, and Monitor locks are reentrant, so this
                        // nested call does not block. The field is cleared afterwards because
                        // Release clears it only when its request returns true.
                        CodeMeterRuntime.Release();
                        CodeMeterRuntime.codeMeterAssembly = null;
                    }
                    if (!CodeMeterRuntime.InitializeApi(actualAssemblyCodeMeter))
                    {
                        return false;
                    }
                    CodeMeterRuntime.codeMeterAssembly = actualAssemblyCodeMeter;
                    CodeMeterRuntime.RegisterUnloadHandler();
                }
            }
            CodeMeterRuntime.SetLastError(0);
            return true;
        }

        /// <summary>
        /// The assembly currently in use: null until EnsureAssembly succeeds, and written only
        /// under syncRoot.
        /// </summary>
        private static System.Reflection.Assembly codeMeterAssembly = null;

        private static System.Object syncRoot = new System.Object();

        /// <summary>
        /// Whether OnDomainUnload is subscribed; changed only under unloadLock.
        /// </summary>
        private static bool unloadHandlerRegistered = false;

        private static System.Object unloadLock = new System.Object();

        /// <summary>
        /// Releases the runtime when the current AppDomain unloads.
        /// </summary>
        private static void OnDomainUnload(object obj, EventArgs arg)
        {
            CodeMeterRuntime.Release();
        }

        /// <summary>
        /// Serializes the input with PrimitiveMarshaller.Default, then lets MoveCode fill a zeroed
        /// buffer of Out's padded size and reads it back as Out. inValueStruct is never updated. On
        /// failure it throws InvalidProgramException after outValueStruct has already been set to
        /// default(Out); on success it returns 1.
        /// </summary>
        public static uint CallMovedCodeMarshalled<In, Out>(uint isDeterministic, uint methodIndex, ref In inValueStruct, ref Out outValueStruct) where Out : struct
        {
            bool succeeded;
            System.Collections.Generic.List<byte> inBuffer = PrimitiveMarshaller.Default.Serialize<In>(inValueStruct);
            succeeded = false;
            // succeeded is captured by the lambda, so MoveCode's result is still visible after
            // Deserialize returns.
            outValueStruct = PrimitiveMarshaller.Default.Deserialize<Out>(new System.Func<IntPtr, uint, bool>((pointer, size) =>
            {
                succeeded = CodeMeterRuntime.MoveCode(isDeterministic, methodIndex, pointer, size, inBuffer);
                return succeeded;
            }));
            if (!succeeded)
            {
                throw new System.InvalidProgramException("CodeMoving failed");
            }
            return 1u;
        }

        /// <summary>
        /// GetSystemEntry treats a result of 0 as no handle and returns null.
        /// </summary>
        private static uint TranslateHandle(uint uiCmHandle)
        {
            XZOqx0aSVbDY discard = XZOqx0aSVbDY.ivx();
            ank CmX64EntryParm = new ank();
            CmX64EntryParm.R87KOK1G4LdQAKDj4TunHcT(uiCmHandle);
            return discard.ivw<anm>(CmX64EntryParm).ioe();
        }

        public static bool VerifyHandle(uint handle)
        {
            XZOqx0aSVbDY discard = XZOqx0aSVbDY.ivx();
            amh CmX64EntryParm = new amh();
            CmX64EntryParm.ihi(handle);
            return discard.ivw<dphu5MPLqNO5KFvCFn1bdN3se0V>(CmX64EntryParm).UMU4zjCR2kgK45ew();
        }
    }
}
