/*
 * Four paper-template values: A3 and A4, each in two suffix variants.
 */
namespace PaperManagerSystemTest
{
    /// <summary>
    /// 试卷模板类型
    /// </summary>
    public enum PaperTemplateType
    {
        A3_无密封线,
        A3_有密封线,
        A4_无密封线,
        A4_有密封线
    }
}
