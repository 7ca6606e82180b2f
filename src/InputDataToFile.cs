/*
 * Builds the export file. It reads every model id from the database, calls InitDataFromDatabase
 * for each id in that order, and serializes the collection to LVTNDB.bin in the current directory.
 */
using assembly_line_balance_demo_ga_dp_obrato_2013.Model;

namespace assembly_line_balance_demo_ga_dp_obrato_2013 {
    class InputDataToFile {
       public static void Main(){
           
            InputDataSerialize inputDataSe = new InputDataSerialize();
            TaskRelationshipDataContext dc = new TaskRelationshipDataContext();
            inputDataSe.GenerateModelList(dc);
            foreach (int item in inputDataSe.modelList)
            {
                InputData inputData = new InputData();
                inputData.InitDataFromDatabase(item);
                inputDataSe.inputDataList.Add(inputData);
            }
            inputDataSe.SerializeWriter("","LVTNDB.bin");
            
        }
    }
}
