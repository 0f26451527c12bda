/*
 * Records one depreciation charge for a fixed asset and posts it as a balanced pair of entries.
 * GetTransactions looks the asset up in context.FixedAssets. It returns null when the asset is
 * unknown or was disposed before Date. Otherwise it posts Amount to the depreciation expense
 * account and the negated Amount to accumulated depreciation, tagging that second entry with the
 * asset.
 */
using System;
using System.Collections.Generic;
using Manager.Model.Attributes;
using Manager.Query;
using static Manager.Query.GeneralLedgerContext;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
	public sealed class FixedAssetDepreciation : Object, ITransaction
	{
		[ProtoMember(1)] public Guid FixedAsset;
		[ProtoMember(2)] public DateTime Date;
		[ProtoMember(3)] public decimal Amount;
		[ProtoMember(4)] public string Description;
		[ProtoMember(5)] public Dictionary<Guid, string> CustomFields;
		[ProtoMember(6)] public Guid? TrackingCode;

		/// <summary>
		/// Matches only the asset reference, not TrackingCode.
		/// </summary>
		public override bool Contains(Guid key)
		{
			return FixedAsset == key;
		}

		public override string ToString()
		{
			return Date.ToShortDateString();
		}

	    Transaction[] ITransaction.GetTransactions(Context context)
	    {
	        // Returns null rather than an empty array, so the caller receives null for an unknown
	        // asset.
	        if (!context.FixedAssets.ContainsKey(FixedAsset))
	            return null;

	        var fixedAsset = context.FixedAssets[FixedAsset];
	        // A charge dated on the disposal day still posts; only dates strictly after
	        // DisposalDate are dropped. IsDisposed without a DisposalDate does not block posting.
	        if (fixedAsset.IsDisposed && fixedAsset.DisposalDate.HasValue && fixedAsset.DisposalDate.Value < Date)
	            return null;

	        // Both entries share Key, Date and TrackingCode; for example, Amount 300 posts +300
	        // and -300, netting to zero.
	        return new Transaction[] {
                new Transaction {
                    Account = ChartOfAccounts.FixedAssetDepreciation,
                    Description = Description,
                    TransactionAmount = Amount,
                    Date = Date,
                    Key = Key,
                    TrackingCode = TrackingCode,
                    Type = TransactionType.FixedAssetDepreciation
                },
                new Transaction
                {
                    Account = ChartOfAccounts.FixedAssetsAccumulatedDepreciation,
	                DepreciatedFixedAsset = FixedAsset,
                    Description = Description,
                    TransactionAmount = Amount * -1,
                    Date = Date,
                    Key = Key,
                    TrackingCode = TrackingCode,
                    Type = TransactionType.FixedAssetDepreciation
                }
            };
	    }
	}
}
