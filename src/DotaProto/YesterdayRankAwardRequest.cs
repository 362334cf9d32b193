/*
 * A protobuf-net message naming a ladder type and carrying a reward outcome: a result code, a
 * rank, and jewel and coin amounts. Tag 1 is required. The other tags are optional, so a value
 * equal to its declared default may be left off the wire, and the reader gets that default back.
 */
using System;
using ProtoBuf;

namespace DotaProto
{

    [Serializable, ProtoContract(Name="YesterdayRankAwardRequest")]
    public class YesterdayRankAwardRequest : global::ProtoBuf.IExtensible
    {
        public YesterdayRankAwardRequest() {}
        
        private LadderType _ladderType;
        /// <summary>
        /// Because this tag is required, protobuf-net always writes it, even when the ladder type
        /// is at its zero value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="ladderType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LadderType ladderType
        {
            get { return _ladderType; }
            set { _ladderType = value; }
        }
        private Respond_S2C _RewardResult;
        [System.ComponentModel.DefaultValue(Respond_S2C.Failed)]
        [ProtoMember(2, IsRequired = false, Name="RewardResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Respond_S2C RewardResult
        {
            get { return _RewardResult; }
            set { _RewardResult = value; }
        }
        private int _RewardRank = default(int);
        /// <summary>
        /// A rank of zero matches the declared default, so it is not written; a reader that gets no
        /// tag 3 leaves RewardRank at zero.
        /// </summary>
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name="RewardRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardRank
        {
            get { return _RewardRank; }
            set { _RewardRank = value; }
        }
        private int _RewardJewel = default(int);
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name="RewardJewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardJewel
        {
            get { return _RewardJewel; }
            set { _RewardJewel = value; }
        }
        private int _RewardCoin = default(int);
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name="RewardCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardCoin
        {
            get { return _RewardCoin; }
            set { _RewardCoin = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so they survive a read-and-rewrite.
        /// Extensible.GetExtensionObject creates the holder only when createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }
    
}
