/*
 * Update mode ids as int constants: add, drag or replace.
 */
namespace HellWarriors.Enum
{
    // MsgGroupHeroUpdate.updateMode
    public static class UpdateMode
    {
        public const int ADD = 1;
        public const int DRAG = 2;
        public const int REPLACE = 3;
    }
}
