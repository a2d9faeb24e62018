using System;
using System.Linq;
using System.Runtime.InteropServices;


namespace Sydelio
{
    static partial class Helper
    {
 
        #region "String conversion"
        /// <summary>
        /// Copies the contents of a string array
        /// An array of pointers to the null-terminated ANSI
        /// character arrays (strings) that <paramref name="source">source</paramref> contains are allocated in unmanaged memory. 
        /// Each unmanaged string is allocated by using the
        /// <see cref="Marshal.StringToCoTaskMemAnsi(System.String)"/> method.
        /// The address of the array of pointers is returned. It is the responsibility
        /// of the caller to release each string and the array itself.
        /// </summary>
        /// <param name="source">An array of managed strings to copy from</param>
        /// <returns>An array of pointers to unmanaged null-terminated ANSI strings</returns>
        public static IntPtr StringArrayToIntPtr<T>(string[] source) where T : struct
        {
            //Allocate an array of pointers
            IntPtr[] pointers = new IntPtr[source.Length];
            //Popolate the array by storing the addresses of the individual strings in the array
            //  of pointers
            for (int i = 0; i < source.Length; i++)
            {
                pointers[i] = Marshal.StringToCoTaskMemAnsi(source[i]);
            }
            //Allocate an array-of-pointers structure and copy the array-of-pointers into it
            IntPtr pointerArray = Marshal.AllocCoTaskMem(source.Length * IntPtr.Size);
            Marshal.Copy(pointers, 0, pointerArray, source.Length);
            return pointerArray;
        }
        #endregion
        #region "IntPtr to stuff"
        #region "IntPtrToStringArray"
        /// <summary>
        /// Reads count pointers from pArray and converts each to an ANSI string. Returns null for
        /// an invalid pointer, count &lt;= 0 or an element type wider than a pointer. T is byte at
        /// every call site shown.
        /// </summary>
        public static unsafe string[] IntPtrToStringArray<T>(IntPtr pArray, int count) where T : struct
        {
            int cbPtrSize = IntPtr.Size;
            int cbElemSize = Marshal.SizeOf(typeof(T));
            if (pArray.IsValid() && count > 0 && cbPtrSize >= cbElemSize)
            {
                IntPtr[] ptrArr = new IntPtr[count];
                string[] strArr = new string[count];
                // With T=byte, size 1 divides both 4 and 8, so this branch is never taken there
                // and the pointers are copied directly.
                if ((cbPtrSize % cbElemSize) != 0)
                {
                    IntPtr pTemp = Marshal.AllocHGlobal(cbElemSize);
                    byte* pArr = (byte*)pArray.ToPointer();
                    byte* pTmp = (byte*)pTemp.ToPointer();
                    int i, j, k;
                    for (i = 0; i < count; ++i)
                    {
                        for (j = 0; j < cbElemSize; ++j)
                        {
                            pTmp[cbElemSize - 1 - j] = pArr[i * cbElemSize + j];
                        }
                        for (k = j; k < cbPtrSize; ++k)
                        {
                            pTmp[cbElemSize - 1 - k] = 0;
                        }
                        ptrArr[i] = (IntPtr)pTmp[0];
                    }
                    Marshal.FreeHGlobal(pTemp);
                }
                else
                {
                    Marshal.Copy(pArray, ptrArr, 0, count);
                }
                for (int i = 0; i < count; ++i)
                {
                    // A null pointer entry yields a null string, which callers skip.
                    strArr[i] = Marshal.PtrToStringAnsi(ptrArr[i]);
                }
                return strArr;
            }
            return null;
        }
        #endregion #region "IntPtrToStringArray"
        #endregion "IntPtr to stuff"
    }
}
