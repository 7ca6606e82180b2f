using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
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

        public void GenerateModelList(TaskRelationshipDataContext db) {
            foreach (Modeldb md in db.Modeldbs) {
                modelList.Add((int)md.FIEOPEngID);
            }
        }

      
        public void SerializeWriter(string path = "", string name = "LVTNDB.bin") {
            try {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                Stream streamWrite = File.Open(path + name, FileMode.Create);
                binaryFormatter.Serialize(streamWrite, this);
                streamWrite.Close();
            } catch (IOException e) {
            }
        }

        public InputDataSerialize SerializeReader(string path = "", string name = "LVTNDB.bin") {
            try {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                Stream streamRead = File.Open(path + name, FileMode.Open, FileAccess.Read, FileShare.Read);
                InputDataSerialize inputDataModel = (InputDataSerialize)binaryFormatter
                            .Deserialize(streamRead);
                streamRead.Close();
                return inputDataModel;
            } catch (IOException e) {
                return null;
            }
        }
    }
}
