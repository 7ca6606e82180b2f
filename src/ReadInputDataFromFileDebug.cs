/*
 * Debug entry point that only calls initDataFromFile(201) on a fresh InputData.
 */
namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    class ReadInputDataFromFileDebug
    {
        public static void Main()
        {
            InputData inputData = new InputData();
            inputData.initDataFromFile(201);
        }
    }
}
