/*
 * Names two kinds of transferred data: XML and files.
 */
namespace ExamCommon.Communication
{
    public enum DataType
    {
        XML,
        File
    }
}
