/*
 * Declares the assembly-level attribute naming an assembly whose non-public members this one may
 * reach; the constructor keeps nothing.
 */
#pragma warning disable CS0436 // Type conflicts with imported type
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal sealed class IgnoresAccessChecksToAttribute : Attribute
    {
        public IgnoresAccessChecksToAttribute(string assemblyName)
        {
        }
    }
}
#pragma warning restore CS0436 // Type conflicts with imported type
