// Stands in for the CAD program (thcad.exe): the IFC export and import of the current drawing, which
// call the IFC reactors that plug-ins attached.
//   IFCEXPORT [path] [IFC2X3|IFC4]   (no path: the model is built and the reactors called, no file)
//   IFCIMPORT path
using System;

namespace Thcad
{
    public static partial class Host
    {
        private static void RegisterIfc()
        {
            Commands["IFCEXPORT"] = arg =>
            {
                string[] words = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string path = words.Length > 0 && !IsSchema(words[0]) ? words[0].Trim('"') : null;
                string schema = words.Length > 0 && IsSchema(words[words.Length - 1]) ? words[words.Length - 1].ToUpperInvariant() : "IFC4";
                int count = IfcHost.Export(path, schema == "IFC2X3" ? Ice.EIfcSchemaId.eIfc2x3 : Ice.EIfcSchemaId.eIfc4);
                Console.WriteLine(count < 0 ? "No drawing is open." : count + " IFC entities exported.");
            };
            Commands["IFCIMPORT"] = arg =>
            {
                string path = arg.Trim('"');
                if (!System.IO.File.Exists(path))
                {
                    Console.WriteLine("Cannot find \"" + path + "\".");
                    return;
                }
                int count = IfcHost.Import(path, new IfcImportInfoRecord());
                Console.WriteLine(count < 0 ? "No drawing is open." : count + " IFC products imported.");
            };
        }

        private static bool IsSchema(string word)
        {
            return word.Equals("IFC2X3", StringComparison.OrdinalIgnoreCase) || word.Equals("IFC4", StringComparison.OrdinalIgnoreCase);
        }
    }
}
