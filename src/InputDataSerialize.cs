/*
 * Holds a list of model ids and their loaded InputData, and saves or loads the whole object as one
 * binary file with BinaryFormatter. GenerateModelList fills the ids from the database, the caller
 * fills inputDataList, and SerializeWriter writes the file. SerializeReader reads a file back
 * through ExportBinder, which creates only the listed types and raises a SerializationException
 * for any other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Markup;
// ADO.NET
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using assembly_line_balance_demo_ga_dp_obrato_2013.Model;

namespace assembly_line_balance_demo_ga_dp_obrato_2013 {
    [Serializable]
    public class InputDataSerialize {
        public List<InputData> inputDataList;
        public List<int> modelList;

        public InputDataSerialize() {
            inputDataList = new List<InputData>();
            modelList = new List<int>();
        }

        /// <summary>
        /// This appends and never clears, so calling it twice lists each model id twice.
        /// </summary>
        public void GenerateModelList(TaskRelationshipDataContext db) {
            foreach (Modeldb md in db.Modeldbs) {
                modelList.Add((int)md.FIEOPEngID);
            }
        }

      
        /// <summary>
        /// path and name are joined with no separator, so a folder path needs its own trailing
        /// separator; the empty default writes into the current directory. FileMode.Create replaces
        /// any existing file.
        /// </summary>
        public void SerializeWriter(string path = "", string name = "LVTNDB.bin") {
            try {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                using (Stream streamWrite = File.Open(path + name, FileMode.Create)) {
                    binaryFormatter.Serialize(streamWrite, this);
                    streamWrite.Close();
                }
            } catch (IOException e) {
                throw;
            }
        }

        /// <summary>
        /// Returns a new object rather than filling this one. It returns null when the file is
        /// missing or unreadable, or when the file holds a type outside the binder's list, because
        /// the binder's exception is caught here.
        /// </summary>
        public InputDataSerialize SerializeReader(string path = "", string name = "LVTNDB.bin") {
            try {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Binder = new ExportBinder();
                using (Stream streamRead = File.Open(path + name, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    InputDataSerialize inputDataModel = (InputDataSerialize)binaryFormatter
                                .Deserialize(streamRead);
                    streamRead.Close();
                    return inputDataModel;
                }
            } catch (IOException e) {
                return null;
            } catch (SerializationException) {
                return null;
            }
        }

        // Reads back only the types that an export writes; a file holding any other is refused.
        class ExportBinder : SerializationBinder {
            /// <summary>
            /// The runtime type of the int comparer is listed because a serialized
            /// Dictionary&lt;int, Task&gt; records its comparer along with its entries.
            /// </summary>
            static readonly Type[] exportTypes = { typeof(InputDataSerialize), typeof(List<InputData>), typeof(InputData),
                typeof(Dictionary<int, Task>), EqualityComparer<int>.Default.GetType(), typeof(KeyValuePair<int, Task>),
                typeof(Task), typeof(List<int>) };

            public override Type BindToType(string assemblyName, string typeName) {
                // A name that cannot be resolved gives null, and null is not in the list, so that
                // type is refused the same way.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (Array.IndexOf(exportTypes, type) < 0)
                    throw new SerializationException("LVTNDB.bin holds a type that no export writes: " + typeName);
                return type;
            }
        }
    }
}
