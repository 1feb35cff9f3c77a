/*
 * Managed copy of a native four-part version number that reads and writes QUARAVIK.ModuleVersion
 * as four consecutive 32-bit integers in Major, Minor, Build, Revision order; equality compares
 * all four parts.
 */
using System.Runtime.InteropServices;
namespace QUARAVIK.nsPdfEditor.Interop
{
    public struct ModuleVersion
    {
        unsafe public ModuleVersion(QUARAVIK.ModuleVersion* version)
        {
            // Each int is cast to uint, so a native -1 reads as 4294967295; the offsets +1 to +3
            // step four bytes each.
            MajorNumber = (uint)*(int*)version;
            MinorNumber = (uint)*((int*)version + 1);
            BuildNumber = (uint)*((int*)version + 2);
            RevisionNumber = (uint)*((int*)version + 3);
        }
        /// <summary>
        /// Marshals the bool result as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(ModuleVersion v1, ModuleVersion v2)
        {
            return v1.MajorNumber == v2.MajorNumber && v1.MinorNumber == v2.MinorNumber && v1.BuildNumber == v2.BuildNumber && v1.RevisionNumber == v2.RevisionNumber;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(ModuleVersion v1, ModuleVersion v2)
        {
            return !(v1 == v2);
        }
        unsafe public static implicit operator QUARAVIK.ModuleVersion(ModuleVersion ins)
        {
            // Filled by pointer writes in the same order the constructor reads, so a round trip
            // keeps each part; uint values above 2147483647 become negative as int.
            QUARAVIK.ModuleVersion result = new QUARAVIK.ModuleVersion();
            *(int*)&result = (int)ins.MajorNumber;
            *((int*)&result + 1) = (int)ins.MinorNumber;
            *((int*)&result + 2) = (int)ins.BuildNumber;
            *((int*)&result + 3) = (int)ins.RevisionNumber;
            return result;
        }
        public uint MajorNumber;
        public uint MinorNumber;
        public uint BuildNumber;
        public uint RevisionNumber;
    }
}
