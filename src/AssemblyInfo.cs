using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.

[assembly: AssemblyTitle("OT Program Tool")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("SYROVIO")]
[assembly: AssemblyProduct("OT Program Tool")]
[assembly: AssemblyCopyright("Copyright SYROVIO")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]
[assembly: InternalsVisibleTo("OTProgramTool.Tests")]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("9ad258e6-2f98-45e7-b845-96848f2bdf97")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("2.22.0.0")]
[assembly: AssemblyFileVersion("2.22.0.0")]
