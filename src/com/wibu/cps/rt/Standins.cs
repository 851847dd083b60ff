// Stand-ins for the types of the protection runtime that these files name and do not hold. The
// runtime itself is not here; these keep its names, decode nothing and make nothing readable.
using System;

namespace com.wibu.cps.rt
{
    /// <summary>
    /// The runtime's start-up hook; the stand-in has nothing to set up.
    /// </summary>
    internal static class EZHG1Y0N7k9FD25ktPVh_
    {
        internal static void ivk()
        {
        }
    }

    /// <summary>
    /// Context handed to the runtime's callbacks.
    /// </summary>
    internal class apo
    {
    }

    /// <summary>
    /// Checks the object at a position of the verifier's buffer.
    /// </summary>
    internal delegate bool d3TFKSQ9p_4TbGz_npg3EWA(BufferVerifier verifier, uint pos);

    /// <summary>
    /// Checks a union value of the given type at a position of the verifier's buffer.
    /// </summary>
    internal delegate bool apn(BufferVerifier verifier, byte unionType, uint pos);

    /// <summary>
    /// A vector check's outcome and the position just past the vector.
    /// </summary>
    internal struct cHZ6EZPEU_m3EdC5C4X56k4B
    {
        public bool PYgijf4r3p36feVGtF;
        public uint HCxsrUtH1HzeBhNcb6q;
    }

    /// <summary>
    /// The verifier's limits and checks.
    /// </summary>
    internal class Fw6n_K8fjH7U5
    {
        private int maxDepth;
        private int maxTables;
        private bool stringEndCheck;
        private bool alignmentCheck;

        internal int jbe() => maxDepth;
        internal void jbf(int value) => maxDepth = value;
        internal int jba() => maxTables;
        internal void FNpvj31JAVbCiq1oZU(int value) => maxTables = value;
        internal bool jbd() => stringEndCheck;
        internal void FG6MtXWseY7NPUNrJG1Mdc7z(bool value) => stringEndCheck = value;
        internal bool jbb() => alignmentCheck;
        internal void jbc(bool value) => alignmentCheck = value;
    }

    /// <summary>
    /// A little-endian byte buffer read at absolute positions.
    /// </summary>
    internal class yuzHwYNkyQD9xVaR
    {
        private readonly byte[] bytes;
        private readonly int position;

        public yuzHwYNkyQD9xVaR(byte[] data, int pos = 0)
        {
            bytes = data;
            position = pos;
        }

        internal int eva4Chbddfuece2iC2() => position;
        internal int pXQ0t85PbUvn4Tmg() => bytes.Length;
        internal byte ZfDLiTw9Z(int pos) => bytes[pos];
        internal sbyte izf(int pos) => unchecked((sbyte)bytes[pos]);
        internal short e6pMNMzgKYHJLj(int pos) => BitConverter.ToInt16(bytes, pos);
        internal int gg30A22KdJVv(int pos) => BitConverter.ToInt32(bytes, pos);
        internal uint izb(int pos) => BitConverter.ToUInt32(bytes, pos);
        internal byte[] izi(int pos, int length) => bytes.AsSpan(pos, length).ToArray();
    }

    /// <summary>
    /// The channel to the runtime. No runtime is behind the stand-in: every call comes back with
    /// a new, empty result (false, zero, no bytes), so every request is refused.
    /// </summary>
    internal class XZOqx0aSVbDY
    {
        private static readonly XZOqx0aSVbDY instance = new XZOqx0aSVbDY();

        internal static XZOqx0aSVbDY ivx() => instance;

        internal T ivw<T>(object parameters) where T : new() => new T();
    }


    // The parameters of the runtime's calls.

    internal class aod
    {
        private int v0;
        internal void itu(int value) => v0 = value;
    }

    internal class ant
    {
        private ulong v0;
        internal void ipc(ulong value) => v0 = value;
    }

    internal class ana
    {
        private uint v0;
        internal void ily(uint value) => v0 = value;
        private uint v1;
        internal void J8rqEv5LkT4JjiHVVG4uec(uint value) => v1 = value;
        private System.Collections.Generic.List<byte> v2;
        internal void ilx(System.Collections.Generic.List<byte> value) => v2 = value;
        private uint v3;
        internal void OG5fDMHt3xaypqcfUHTA(uint value) => v3 = value;
    }

    internal class amm
    {
        private int v0;
        internal void iir(int value) => v0 = value;
    }

    internal class ame
    {
        private uint v0;
        internal void HJzbMBE1EWU9o5sDnKEd5IE(uint value) => v0 = value;
    }

    internal class HRitGJQPAEMSGytzjLP9LEAq277cimy2s
    {
        private uint v0;
        internal void qxkP7Z8z02fdn72O1r9B3Dl(uint value) => v0 = value;
        private ushort v1;
        internal void ijl(ushort value) => v1 = value;
    }

    internal class bR30Uns6OMbKIhT30LiinRrfj
    {
        private uint v0;
        internal void gwhwBkil31VAEXyQWi0w_AO(uint value) => v0 = value;
    }

    internal class alu
    {
        private uint v0;
        internal void iek(uint value) => v0 = value;
    }

    internal class ano
    {
    }

    internal class aog
    {
    }

    internal class ank
    {
        private uint v0;
        internal void R87KOK1G4LdQAKDj4TunHcT(uint value) => v0 = value;
    }

    internal class amh
    {
        private uint v0;
        internal void ihi(uint value) => v0 = value;
    }


    // The results of the runtime's calls, as the stand-in gives them: refused, empty.

    internal class wm_WadjZXTfIvZPL6Ywl3sTGIg1
    {
    }

    internal class anv
    {
        internal bool Oi5BPVqdHn7whAns() => false;
    }

    internal class ane
    {
        internal System.Collections.Generic.List<byte> dAGZet_7dVyT6uVW() => new System.Collections.Generic.List<byte>();
        internal uint elgaBmmxrndi8zHY() => 0;
        internal System.Collections.Generic.List<byte> vgn6oOMC0T2TYQ4() => new System.Collections.Generic.List<byte>();
    }

    internal class amo
    {
        internal bool MqJ9SRPq7xCwL5n() => false;
    }

    internal class UiSwfTZDe9jG1PgczOh6UkXYcHsk7_cB
    {
        internal bool ihb() => false;
    }

    internal class jAF98UHyQEWU575zZEpPYZMIH6Jooy0A6O
    {
        internal bool JrfBX_cip8Il7U3m() => false;
    }

    internal class ani
    {
        internal bool inl() => false;
    }

    internal class ogr_JpdqFIgvFp91lrl7_adRFIAE4c
    {
        internal bool iev() => false;
    }

    internal class Q0lT7_uUCN7v5rkylXiJ0QVbx1F
    {
        internal int ioq() => 0;
    }

    internal class aoi
    {
        internal bool auf9ccWcKGzMcdDj() => false;
    }

    internal class anm
    {
        internal uint ioe() => 0;
    }

    internal class dphu5MPLqNO5KFvCFn1bdN3se0V
    {
        internal bool UMU4zjCR2kgK45ew() => false;
    }

    /// <summary>
    /// A value of T with its bytes as the primitive marshaller lays them out.
    /// </summary>
    internal class apk<T>
    {
        private readonly T value;

        internal apk()
        {
        }

        internal apk(T value)
        {
            this.value = value;
        }

        internal apk(byte[] bytes)
        {
            object read = default(T);
            var handle = System.Runtime.InteropServices.GCHandle.Alloc(bytes, System.Runtime.InteropServices.GCHandleType.Pinned);
            try
            {
                PrimitiveMarshaller.Default.ReadValue(ref read, handle.AddrOfPinnedObject(), PrimitiveMarshaller.Default.GetLayout(typeof(T)));
            }
            finally
            {
                handle.Free();
            }
            value = (T)read;
        }

        internal System.Collections.Generic.List<byte> cYSA51mCFs4gqzV() => PrimitiveMarshaller.Default.Serialize(value);

        internal int iyu() => (int)PrimitiveMarshaller.Default.GetLayout(typeof(T)).AlignedSize;

        internal T i72ruz79IfKHvmuFR() => value;
    }
}
