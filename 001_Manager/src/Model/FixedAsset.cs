/*
 * Stores a fixed asset's code, name, starting cost and accumulated depreciation, disposal state
 * and control account. GetControlAccount decides which account the asset's balance posts to, using
 * ChartOfAccounts.FixedAssets as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model.Attributes;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
	/// <summary>
	/// The script derives StartingBalanceBookValue as cost minus accumulated depreciation and
	/// treats blank or unparsable input as zero. For example, cost 10,000 and depreciation 2,500
	/// show 7,500, formatted with the result's own decimal places.
	/// </summary>
	[ProtoContract, ComputedObservable(0, "StartingBalanceBookValue", "var cost = Globalize.parseFloat((self.StartingBalanceCost() || '').toString()); var depreciation = Globalize.parseFloat((self.StartingBalanceAccumulatedDepreciation() || '').toString()); if (isNaN(cost)) { cost = 0; }; if (isNaN(depreciation)) { depreciation = 0; }; var bookValue = cost-depreciation; return Globalize.format(bookValue, 'n'+bookValue.getDecimals());;") ]
	public sealed class FixedAsset : Object
	{
		[ProtoMember(10)] public string Code;
		[ProtoMember(1)] public string Name;
		[ProtoMember(2)] public string Description;
		[ProtoMember(13)] public bool HasStartingBalance;
		[ProtoMember(4)] public decimal StartingBalanceCost;
		[ProtoMember(8)] public decimal StartingBalanceAccumulatedDepreciation;
		[ProtoMember(6)] public bool IsDisposed;
		[ProtoMember(7)] public DateTime? DisposalDate;
		[ProtoMember(9)] public Dictionary<Guid, string> CustomFields;
		[ProtoMember(14)] public Guid? ControlAccount;

		/// <summary>
		/// The Obsolete_ fields keep tags 3, 5, 11 and 12 in the contract.
		/// </summary>
		[ProtoMember(3)] public bool Obsolete_HasOpeningBalance;
		[ProtoMember(5)] public DateTime Obsolete_OpeningBalanceDate;
		[ProtoMember(11)] public DepreciationMethod Obsolete_DepreciationMethod;
		[ProtoMember(12)] public int? Obsolete_EffectiveLife;

		public override string ToString()
		{
			return (Code + " " + Name).Trim();
		}

		/// <summary>
		/// Uses ControlAccount only when it is set and present in keys. If it is unset, or names an
		/// account not in keys, the result falls back to FixedAssets. keys is read only when
		/// ControlAccount has a value.
		/// </summary>
		public Guid GetControlAccount(HashSet<Guid> keys)
		{
			return ControlAccount.HasValue && keys.Contains(ControlAccount.Value) ? ControlAccount.Value : ChartOfAccounts.FixedAssets;
		}
	}
}
