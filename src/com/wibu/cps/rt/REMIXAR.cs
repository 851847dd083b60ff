/*
 * Declares internal shared types: two callback signatures taking an apo context and a uint code,
 * byte-backed code and state enums, a handle provider, an interface of native library calls
 * working on nint handles, a two-value mode enum and a success-and-code result.
 */
using System;

namespace com.wibu.cps.rt
{
    internal delegate bool ByteCallback(apo context, byte value, uint code);

    /// <summary>
    /// Members take the implicit values 0 through 16.
    /// </summary>
    internal enum RuntimeCode
        : byte
    {
        Code0,
        Code1,
        Code2,
        Code3,
        Code4,
        Code5,
        Code6,
        Code7,
        Code8,
        Code9,
        Code10,
        Code11,
        Code12,
        Code13,
        Code14,
        Code15,
        Code16,
    }

    /// <summary>
    /// Members take the implicit values 0 through 17.
    /// </summary>
    internal enum RuntimeState
        : byte
    {
        State0,
        State1,
        State2,
        State3,
        State4,
        State5,
        State6,
        State7,
        State8,
        State9,
        State10,
        State11,
        State12,
        State13,
        State14,
        State15,
        State16,
        State17,
    }

    internal interface IRuntimeHandleProvider
    {
        [System.Runtime.CompilerServices.SpecialName]
        yuzHwYNkyQD9xVaR GetHandle();
        void SetHandle(int index, yuzHwYNkyQD9xVaR handle);
    }

    internal interface INativeLibrary
    {
        nint LoadLibrary(string path);
        /// <summary>
        /// Takes the module as nint, the type LoadLibrary and LoadLibraryEx return.
        /// </summary>
        nint GetProcAddress(nint module, string name);
        void FreeLibrary(nint module);
        nint LoadLibraryEx(string path, int flags);
    }

    internal enum RuntimeMode
        : int
    {
        Mode0,
        Mode1,
    }

    internal delegate bool StatusCallback(apo context, uint code);

    /// <summary>
    /// Its default value has Success false and Code 0.
    /// </summary>
    internal struct RuntimeResult
    {
        public bool Success;
        public uint Code;
    }
}
