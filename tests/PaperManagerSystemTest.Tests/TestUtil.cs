/*
 * Reads private fields and invokes private methods of forms and controls by name through
 * reflection, at any visibility, instance or static.
 */
using System.Reflection;

namespace PaperManagerSystemTest.Tests
{
    /// <summary>
    /// 读取窗体的私有控件、调用其私有事件处理方法
    /// </summary>
    internal static class TestUtil
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object Owner, string Name)
        {
            return (T)Owner.GetType().GetField(Name, Any).GetValue(Owner);
        }

        public static object Call(object Owner, string Name, params object[] Args)
        {
            try
            {
                return Owner.GetType().GetMethod(Name, Any).Invoke(Owner, Args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the invoked method's own exception, so a test sees the handler's error
                // rather than the reflection wrapper.
                throw ex.InnerException;
            }
        }
    }
}
