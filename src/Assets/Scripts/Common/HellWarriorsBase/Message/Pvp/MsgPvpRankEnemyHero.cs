/*
 * Protobuf-net contract for one hero entry in an opponent's list, holding only its dictionary id.
 */
using ProtoBuf;

namespace HellWarriorsBase.Message
{
    [ProtoContract]
    public class MsgPvpRankEnemyHero
    {
        [ProtoMember(1)]
        public int dictHeroId { get; set; }
    }
}
