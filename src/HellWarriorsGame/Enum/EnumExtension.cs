/*
 * Enum values as int via Convert.ToInt32; overflowing underlying values throw.
 */
namespace HellWarriors.Enum
{
    public static class EnumExtension
    {
        public static int ToInt(this System.Enum value)
        {
            return System.Convert.ToInt32(value);
        }
    }
}
