/*
 * Builds the full Soomla store catalogue for a motorbike racing game. It holds one currency and
 * four real-money packs that credit it, a real-money no-ads item, a nitro consumable, and five
 * bikes, each with four stat goods (torque, acceleration, steering, brake) that each carry a
 * seven-level upgrade chain. Every good except the no-ads item is paid for in that one currency.
 * Bike and upgrade prices come from LevelLoadManager.Instance and are read once, while the static
 * fields initialize. Each UpgradeVG names its stat good's item id and the ids of its previous and
 * next level, so the levels link update0 through update6, and the IStoreAssets methods at the end
 * hand these shared static objects to Soomla as arrays.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;
using System.Collections.Generic;




/// <summary>
/// Implements Soomla's IStoreAssets contract. Every catalogue object is a public static field, so
/// the Get methods return fresh arrays that hold the same shared instances on every call, and other
/// code can reach any item directly through these fields instead of looking it up by id.
/// </summary>
public class InAppAssets : IStoreAssets {
	/// <summary>
	/// One string serves as both the Soomla item id and the market product id of NO_ADS_LTVG, so
	/// changing it changes both identities at once.
	/// </summary>
	public const string NO_ADS_LIFETIME_PRODUCT_ID = "com.syvivo.motoracing.no_ads_product";

	/// <summary>
	/// The third argument is the currency's item id. Every pack and every gold price points at the
	/// same constant, so packs credit and prices debit this currency.
	/// </summary>
	public static VirtualCurrency GOLD_CURRENCY = new VirtualCurrency("GOLD", string.Empty, RALLARIA_CURRENCY_ITEM_ID);

	//<!--Harley-->
	public const string HARLEY_PRODUCT_ID = "com.syvivo.motoracing.moto_harley";

	//torque
	public const string HARLEY_TORQUE_PRODUCT_ID = "com.syvivo.motoracing.moto_harley_Torque";
	/// <summary>
	/// Item id of HARLEY_TORQUE_UPDATE0, the bottom rung of the Harley torque chain: that upgrade
	/// has a null previous link, names moto_harley_Torque_update1 as next and costs
	/// Harley.torque.getItemPrice(0) gold. Ids compare as exact, case-sensitive strings, so this
	/// value must keep the same spelling as the upgrade and its neighbour's link.
	/// </summary>
	public const string HARLEY_TORQUE_UPDATE0_ID = "moto_harley_Torque_update0";
	/// <summary>
	/// Id of HARLEY_TORQUE_UPDATE1, which links back to update0 and forward to update2 and charges
	/// Harley.torque.getItemPrice(1); update0 stores this exact string as its next link and update2
	/// stores it as its previous link.
	/// </summary>
	public const string HARLEY_TORQUE_UPDATE1_ID = "moto_harley_Torque_update1";
	/// <summary>
	/// Id of HARLEY_TORQUE_UPDATE2, the third level, priced at torque.getItemPrice(2). For example,
	/// buying it debits that many units of currency_rallaria from the player's balance.
	/// </summary>
	public const string HARLEY_TORQUE_UPDATE2_ID = "moto_harley_Torque_update2";
	/// <summary>
	/// Id of HARLEY_TORQUE_UPDATE3. All seven torque upgrades share the good id
	/// com.syvivo.motoracing.moto_harley_Torque, the value of HARLEY_TORQUE_PRODUCT_ID, which ties
	/// the whole chain to MOTO_HARLEY_TORQUE.
	/// </summary>
	public const string HARLEY_TORQUE_UPDATE3_ID = "moto_harley_Torque_update3";
	/// <summary>
	/// Id of HARLEY_TORQUE_UPDATE4, between update3 (previous) and update5 (next), charged at
	/// getItemPrice(4) of the Harley torque table.
	/// </summary>
	public const string HARLEY_TORQUE_UPDATE4_ID = "moto_harley_Torque_update4";
	/// <summary>
	/// Id of HARLEY_TORQUE_UPDATE5, the second-to-last level; its next link names update6 and its
	/// price comes from torque.getItemPrice(5).
	/// </summary>
	public const string HARLEY_TORQUE_UPDATE5_ID = "moto_harley_Torque_update5";
	/// <summary>
	/// Id of HARLEY_TORQUE_UPDATE6, the top rung: its next link is null, so the chain stops here.
	/// Because getItemPrice(6) is called during static initialization, the Harley torque price
	/// table must accept indices 0 through 6 by then.
	/// </summary>
	public const string HARLEY_TORQUE_UPDATE6_ID = "moto_harley_Torque_update6";

	//Accel
	public const string HARLEY_ACCEL_PRODUCT_ID = "com.syvivo.motoracing.moto_harley_Accel";
	/// <summary>
	/// Id of HARLEY_ACCEL_UPDATE0, the first acceleration level: no previous link, next is
	/// moto_harley_Accel_update1, price Harley.accelerFactor.getItemPrice(0).
	/// </summary>
	public const string HARLEY_ACCEL_UPDATE0_ID = "moto_harley_Accel_update0";
	/// <summary>
	/// Id of HARLEY_ACCEL_UPDATE1; update0 names it as next and update2 names it as previous, and
	/// it costs accelerFactor.getItemPrice(1).
	/// </summary>
	public const string HARLEY_ACCEL_UPDATE1_ID = "moto_harley_Accel_update1";
	/// <summary>
	/// Id of HARLEY_ACCEL_UPDATE2, priced at accelerFactor.getItemPrice(2); its links run back to
	/// update1 and forward to update3.
	/// </summary>
	public const string HARLEY_ACCEL_UPDATE2_ID = "moto_harley_Accel_update2";
	/// <summary>
	/// Id of HARLEY_ACCEL_UPDATE3. Each Harley acceleration upgrade lists
	/// com.syvivo.motoracing.moto_harley_Accel, the value of HARLEY_ACCEL_PRODUCT_ID, as its good
	/// id.
	/// </summary>
	public const string HARLEY_ACCEL_UPDATE3_ID = "moto_harley_Accel_update3";
	/// <summary>
	/// Id of HARLEY_ACCEL_UPDATE4, linking update3 behind it to update5 ahead of it, charged at
	/// getItemPrice(4).
	/// </summary>
	public const string HARLEY_ACCEL_UPDATE4_ID = "moto_harley_Accel_update4";
	/// <summary>
	/// Id of HARLEY_ACCEL_UPDATE5. Its display name and description carry no level number, as with
	/// update6, so only the item id tells the two apart.
	/// </summary>
	public const string HARLEY_ACCEL_UPDATE5_ID = "moto_harley_Accel_update5";
	/// <summary>
	/// Id of HARLEY_ACCEL_UPDATE6, the last acceleration level, with a null next link and a price
	/// of accelerFactor.getItemPrice(6).
	/// </summary>
	public const string HARLEY_ACCEL_UPDATE6_ID = "moto_harley_Accel_update6";

	//Steer
	public const string HARLEY_STEER_PRODUCT_ID = "com.syvivo.motoracing.moto_harley_Steer";
	/// <summary>
	/// Id of HARLEY_STEER_UPDATE0, the start of the Harley steering chain: null previous link, next
	/// moto_harley_Steer_update1, price Harley.steerFactor.getItemPrice(0).
	/// </summary>
	public const string HARLEY_STEER_UPDATE0_ID = "moto_harley_Steer_update0";
	/// <summary>
	/// Id of HARLEY_STEER_UPDATE1, reached from update0's next link, pointing on to update2,
	/// costing steerFactor.getItemPrice(1).
	/// </summary>
	public const string HARLEY_STEER_UPDATE1_ID = "moto_harley_Steer_update1";
	/// <summary>
	/// Id of HARLEY_STEER_UPDATE2, the third steering level, priced from index 2 of the same
	/// steerFactor table.
	/// </summary>
	public const string HARLEY_STEER_UPDATE2_ID = "moto_harley_Steer_update2";
	/// <summary>
	/// Id of HARLEY_STEER_UPDATE3. The good id shared by these upgrades is the value of
	/// HARLEY_STEER_PRODUCT_ID, the item id of MOTO_HARLEY_STEER.
	/// </summary>
	public const string HARLEY_STEER_UPDATE3_ID = "moto_harley_Steer_update3";
	/// <summary>
	/// Id of HARLEY_STEER_UPDATE4, between update3 and update5 in the link chain, charged at
	/// steerFactor.getItemPrice(4).
	/// </summary>
	public const string HARLEY_STEER_UPDATE4_ID = "moto_harley_Steer_update4";
	/// <summary>
	/// Id of HARLEY_STEER_UPDATE5; update4 points forward to this string and update6 points back to
	/// it, and it costs getItemPrice(5).
	/// </summary>
	public const string HARLEY_STEER_UPDATE5_ID = "moto_harley_Steer_update5";
	/// <summary>
	/// Id of HARLEY_STEER_UPDATE6, the top steering level: next link null, price
	/// steerFactor.getItemPrice(6).
	/// </summary>
	public const string HARLEY_STEER_UPDATE6_ID = "moto_harley_Steer_update6";

	//Brake
	public const string HARLEY_BRAKE_PRODUCT_ID = "com.syvivo.motoracing.moto_harley_Brake";
	/// <summary>
	/// Id of HARLEY_BRAKE_UPDATE0, the first brake level, with no previous link, next
	/// moto_harley_Brake_update1 and price Harley.brakeFactor.getItemPrice(0).
	/// </summary>
	public const string HARLEY_BRAKE_UPDATE0_ID = "moto_harley_Brake_update0";
	/// <summary>
	/// Id of HARLEY_BRAKE_UPDATE1, costing brakeFactor.getItemPrice(1), linked back to update0 and
	/// forward to update2.
	/// </summary>
	public const string HARLEY_BRAKE_UPDATE1_ID = "moto_harley_Brake_update1";
	/// <summary>
	/// Id of HARLEY_BRAKE_UPDATE2, the third brake level, read from index 2 of the Harley brake
	/// price table.
	/// </summary>
	public const string HARLEY_BRAKE_UPDATE2_ID = "moto_harley_Brake_update2";
	/// <summary>
	/// Id of HARLEY_BRAKE_UPDATE3. Every brake upgrade names
	/// com.syvivo.motoracing.moto_harley_Brake, the value of HARLEY_BRAKE_PRODUCT_ID, as the good
	/// it upgrades.
	/// </summary>
	public const string HARLEY_BRAKE_UPDATE3_ID = "moto_harley_Brake_update3";
	/// <summary>
	/// Id of HARLEY_BRAKE_UPDATE4, whose previous link is update3 and next link is update5, priced
	/// at getItemPrice(4).
	/// </summary>
	public const string HARLEY_BRAKE_UPDATE4_ID = "moto_harley_Brake_update4";
	/// <summary>
	/// Id of HARLEY_BRAKE_UPDATE5, the second-to-last brake level, charged at
	/// brakeFactor.getItemPrice(5).
	/// </summary>
	public const string HARLEY_BRAKE_UPDATE5_ID = "moto_harley_Brake_update5";
	/// <summary>
	/// Id of HARLEY_BRAKE_UPDATE6, ending the Harley brake chain with a null next link and a price
	/// of brakeFactor.getItemPrice(6).
	/// </summary>
	public const string HARLEY_BRAKE_UPDATE6_ID = "moto_harley_Brake_update6";

	//<!--HondaCBRProduct_ID?? -->
	public const string HONDA_CBR_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_cbr";

	//torque
	public const string HONDA_CBR_TORQUE_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_cbr_Torque";
	/// <summary>
	/// Id of HONDA_CBR_TORQUE_UPDATE0, the first CBR torque level: null previous link, next
	/// moto_Honda_CBR_Torque_update1, price HondaCBR.torque.getItemPrice(0). The CBR ids use the
	/// mixed-case Honda_CBR spelling, and that casing must match exactly in every link.
	/// </summary>
	public const string HONDA_CBR_TORQUE_UPDATE0_ID = "moto_Honda_CBR_Torque_update0";
	/// <summary>
	/// Id of HONDA_CBR_TORQUE_UPDATE1, linked from update0 and to update2, costing
	/// HondaCBR.torque.getItemPrice(1).
	/// </summary>
	public const string HONDA_CBR_TORQUE_UPDATE1_ID = "moto_Honda_CBR_Torque_update1";
	/// <summary>
	/// Id of HONDA_CBR_TORQUE_UPDATE2, the third CBR torque level, priced at index 2 of the CBR
	/// torque table.
	/// </summary>
	public const string HONDA_CBR_TORQUE_UPDATE2_ID = "moto_Honda_CBR_Torque_update2";
	/// <summary>
	/// Id of HONDA_CBR_TORQUE_UPDATE3. Its good id, com.syvivo.motoracing.moto_honda_cbr_Torque,
	/// equals HONDA_CBR_TORQUE_PRODUCT_ID, the item id of MOTO_HONDA_CBR_TORQUE.
	/// </summary>
	public const string HONDA_CBR_TORQUE_UPDATE3_ID = "moto_Honda_CBR_Torque_update3";
	/// <summary>
	/// Id of HONDA_CBR_TORQUE_UPDATE4, between update3 and update5, charged at
	/// torque.getItemPrice(4).
	/// </summary>
	public const string HONDA_CBR_TORQUE_UPDATE4_ID = "moto_Honda_CBR_Torque_update4";
	/// <summary>
	/// Id of HONDA_CBR_TORQUE_UPDATE5, whose next link names update6 and whose price is
	/// torque.getItemPrice(5).
	/// </summary>
	public const string HONDA_CBR_TORQUE_UPDATE5_ID = "moto_Honda_CBR_Torque_update5";
	/// <summary>
	/// Id of HONDA_CBR_TORQUE_UPDATE6, the top rung, with a null next link; getItemPrice(6) must be
	/// valid for the CBR torque table when the class initializes.
	/// </summary>
	public const string HONDA_CBR_TORQUE_UPDATE6_ID = "moto_Honda_CBR_Torque_update6";

	//Accel
	public const string HONDA_CBR_ACCEL_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_cbr_Accel";
	/// <summary>
	/// Id of HONDA_CBR_ACCEL_UPDATE0, the start of the CBR acceleration chain: no previous level,
	/// next moto_Honda_CBR_Accel_update1, price HondaCBR.accelerFactor.getItemPrice(0).
	/// </summary>
	public const string HONDA_CBR_ACCEL_UPDATE0_ID = "moto_Honda_CBR_Accel_update0";
	/// <summary>
	/// Id of HONDA_CBR_ACCEL_UPDATE1, costing accelerFactor.getItemPrice(1), with links to update0
	/// behind and update2 ahead.
	/// </summary>
	public const string HONDA_CBR_ACCEL_UPDATE1_ID = "moto_Honda_CBR_Accel_update1";
	/// <summary>
	/// Id of HONDA_CBR_ACCEL_UPDATE2, the third acceleration level for the CBR, priced from index
	/// 2.
	/// </summary>
	public const string HONDA_CBR_ACCEL_UPDATE2_ID = "moto_Honda_CBR_Accel_update2";
	/// <summary>
	/// Id of HONDA_CBR_ACCEL_UPDATE3. These upgrades name
	/// com.syvivo.motoracing.moto_honda_cbr_Accel, the value of HONDA_CBR_ACCEL_PRODUCT_ID, as
	/// their good.
	/// </summary>
	public const string HONDA_CBR_ACCEL_UPDATE3_ID = "moto_Honda_CBR_Accel_update3";
	/// <summary>
	/// Id of HONDA_CBR_ACCEL_UPDATE4, which sits between update3 and update5 and costs
	/// accelerFactor.getItemPrice(4).
	/// </summary>
	public const string HONDA_CBR_ACCEL_UPDATE4_ID = "moto_Honda_CBR_Accel_update4";
	/// <summary>
	/// Id of HONDA_CBR_ACCEL_UPDATE5; its name and description are the bare "HondaCBR
	/// Acceleration", the same text as update6.
	/// </summary>
	public const string HONDA_CBR_ACCEL_UPDATE5_ID = "moto_Honda_CBR_Accel_update5";
	/// <summary>
	/// Id of HONDA_CBR_ACCEL_UPDATE6, the final CBR acceleration level, with a null next link and a
	/// price of getItemPrice(6).
	/// </summary>
	public const string HONDA_CBR_ACCEL_UPDATE6_ID = "moto_Honda_CBR_Accel_update6";

	//Steer
	public const string HONDA_CBR_STEER_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_cbr_Steer";
	/// <summary>
	/// Id of HONDA_CBR_STEER_UPDATE0, the first CBR steering level: null previous link, next
	/// moto_Honda_CBR_Steer_update1, price HondaCBR.steerFactor.getItemPrice(0).
	/// </summary>
	public const string HONDA_CBR_STEER_UPDATE0_ID = "moto_Honda_CBR_Steer_update0";
	/// <summary>
	/// Id of HONDA_CBR_STEER_UPDATE1, reached from update0, leading to update2, charged at
	/// steerFactor.getItemPrice(1).
	/// </summary>
	public const string HONDA_CBR_STEER_UPDATE1_ID = "moto_Honda_CBR_Steer_update1";
	/// <summary>
	/// Id of HONDA_CBR_STEER_UPDATE2, the third steering level, priced at index 2 of the CBR steer
	/// table.
	/// </summary>
	public const string HONDA_CBR_STEER_UPDATE2_ID = "moto_Honda_CBR_Steer_update2";
	/// <summary>
	/// Id of HONDA_CBR_STEER_UPDATE3. The chain's good id equals HONDA_CBR_STEER_PRODUCT_ID, the
	/// item id of MOTO_HONDA_CBR_STEER.
	/// </summary>
	public const string HONDA_CBR_STEER_UPDATE3_ID = "moto_Honda_CBR_Steer_update3";
	/// <summary>
	/// Id of HONDA_CBR_STEER_UPDATE4, linking update3 to update5 and costing
	/// steerFactor.getItemPrice(4).
	/// </summary>
	public const string HONDA_CBR_STEER_UPDATE4_ID = "moto_Honda_CBR_Steer_update4";
	/// <summary>
	/// Id of HONDA_CBR_STEER_UPDATE5, the second-to-last level, priced at getItemPrice(5).
	/// </summary>
	public const string HONDA_CBR_STEER_UPDATE5_ID = "moto_Honda_CBR_Steer_update5";
	/// <summary>
	/// Id of HONDA_CBR_STEER_UPDATE6, closing the CBR steering chain with a null next link and a
	/// price of steerFactor.getItemPrice(6).
	/// </summary>
	public const string HONDA_CBR_STEER_UPDATE6_ID = "moto_Honda_CBR_Steer_update6";

	//Brake
	public const string HONDA_CBR_BRAKE_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_cbr_Brake";
	/// <summary>
	/// Id of HONDA_CBR_BRAKE_UPDATE0, the first CBR brake level: no previous link, next
	/// moto_Honda_CBR_Brake_update1, price HondaCBR.brakeFactor.getItemPrice(0).
	/// </summary>
	public const string HONDA_CBR_BRAKE_UPDATE0_ID = "moto_Honda_CBR_Brake_update0";
	/// <summary>
	/// Id of HONDA_CBR_BRAKE_UPDATE1, priced at brakeFactor.getItemPrice(1), linked back to update0
	/// and on to update2.
	/// </summary>
	public const string HONDA_CBR_BRAKE_UPDATE1_ID = "moto_Honda_CBR_Brake_update1";
	/// <summary>
	/// Id of HONDA_CBR_BRAKE_UPDATE2, the third CBR brake level, read from index 2 of its price
	/// table.
	/// </summary>
	public const string HONDA_CBR_BRAKE_UPDATE2_ID = "moto_Honda_CBR_Brake_update2";
	/// <summary>
	/// Id of HONDA_CBR_BRAKE_UPDATE3. The brake upgrades share the good id
	/// com.syvivo.motoracing.moto_honda_cbr_Brake, matching HONDA_CBR_BRAKE_PRODUCT_ID.
	/// </summary>
	public const string HONDA_CBR_BRAKE_UPDATE3_ID = "moto_Honda_CBR_Brake_update3";
	/// <summary>
	/// Id of HONDA_CBR_BRAKE_UPDATE4, between update3 and update5, charged at
	/// brakeFactor.getItemPrice(4).
	/// </summary>
	public const string HONDA_CBR_BRAKE_UPDATE4_ID = "moto_Honda_CBR_Brake_update4";
	/// <summary>
	/// Id of HONDA_CBR_BRAKE_UPDATE5, whose next link is update6 and whose cost is getItemPrice(5).
	/// </summary>
	public const string HONDA_CBR_BRAKE_UPDATE5_ID = "moto_Honda_CBR_Brake_update5";
	/// <summary>
	/// Id of HONDA_CBR_BRAKE_UPDATE6, the top CBR brake level, with a null next link and a price of
	/// brakeFactor.getItemPrice(6).
	/// </summary>
	public const string HONDA_CBR_BRAKE_UPDATE6_ID = "moto_Honda_CBR_Brake_update6";


	//<!--HondaCRVProduct_ID?? -->
	public const string HONDA_CRV_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_crv";


	//torque
	public const string HONDA_CRV_TORQUE_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_crv_Torque";
	/// <summary>
	/// Id of HONDA_CRV_TORQUE_UPDATE0, the first CRV torque level: null previous link, next
	/// moto_HONDA_CRV_Torque_update1, price HondaCRV.torque.getItemPrice(0). CRV ids use upper-case
	/// HONDA_CRV, unlike the CBR ids, and the links compare case-sensitively.
	/// </summary>
	public const string HONDA_CRV_TORQUE_UPDATE0_ID = "moto_HONDA_CRV_Torque_update0";
	/// <summary>
	/// Id of HONDA_CRV_TORQUE_UPDATE1, linked from update0 and to update2, costing
	/// HondaCRV.torque.getItemPrice(1).
	/// </summary>
	public const string HONDA_CRV_TORQUE_UPDATE1_ID = "moto_HONDA_CRV_Torque_update1";
	/// <summary>
	/// Id of HONDA_CRV_TORQUE_UPDATE2, the third CRV torque level, priced from index 2.
	/// </summary>
	public const string HONDA_CRV_TORQUE_UPDATE2_ID = "moto_HONDA_CRV_Torque_update2";
	/// <summary>
	/// Id of HONDA_CRV_TORQUE_UPDATE3. Its good id, com.syvivo.motoracing.moto_honda_crv_Torque,
	/// equals HONDA_CRV_TORQUE_PRODUCT_ID, the item id of MOTO_HONDA_CRV_TORQUE.
	/// </summary>
	public const string HONDA_CRV_TORQUE_UPDATE3_ID = "moto_HONDA_CRV_Torque_update3";
	/// <summary>
	/// Id of HONDA_CRV_TORQUE_UPDATE4, between update3 and update5, charged at
	/// torque.getItemPrice(4).
	/// </summary>
	public const string HONDA_CRV_TORQUE_UPDATE4_ID = "moto_HONDA_CRV_Torque_update4";
	/// <summary>
	/// Id of HONDA_CRV_TORQUE_UPDATE5, whose next link points at update6 and whose price is
	/// getItemPrice(5).
	/// </summary>
	public const string HONDA_CRV_TORQUE_UPDATE5_ID = "moto_HONDA_CRV_Torque_update5";
	/// <summary>
	/// Id of HONDA_CRV_TORQUE_UPDATE6, ending the CRV torque chain with a null next link and a
	/// price of torque.getItemPrice(6).
	/// </summary>
	public const string HONDA_CRV_TORQUE_UPDATE6_ID = "moto_HONDA_CRV_Torque_update6";

	//Accel
	public const string HONDA_CRV_ACCEL_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_crv_Accel";
	/// <summary>
	/// Id of HONDA_CRV_ACCEL_UPDATE0, the first CRV acceleration level: no previous link, next
	/// moto_HONDA_CRV_Accel_update1, price HondaCRV.accelerFactor.getItemPrice(0).
	/// </summary>
	public const string HONDA_CRV_ACCEL_UPDATE0_ID = "moto_HONDA_CRV_Accel_update0";
	/// <summary>
	/// Id of HONDA_CRV_ACCEL_UPDATE1, costing accelerFactor.getItemPrice(1), with update0 behind
	/// and update2 ahead.
	/// </summary>
	public const string HONDA_CRV_ACCEL_UPDATE1_ID = "moto_HONDA_CRV_Accel_update1";
	/// <summary>
	/// Id of HONDA_CRV_ACCEL_UPDATE2, the third CRV acceleration level, priced at index 2.
	/// </summary>
	public const string HONDA_CRV_ACCEL_UPDATE2_ID = "moto_HONDA_CRV_Accel_update2";
	/// <summary>
	/// Id of HONDA_CRV_ACCEL_UPDATE3. All CRV acceleration upgrades name
	/// com.syvivo.motoracing.moto_honda_crv_Accel, the value of HONDA_CRV_ACCEL_PRODUCT_ID, as
	/// their good.
	/// </summary>
	public const string HONDA_CRV_ACCEL_UPDATE3_ID = "moto_HONDA_CRV_Accel_update3";
	/// <summary>
	/// Id of HONDA_CRV_ACCEL_UPDATE4, linking update3 to update5, priced at
	/// accelerFactor.getItemPrice(4).
	/// </summary>
	public const string HONDA_CRV_ACCEL_UPDATE4_ID = "moto_HONDA_CRV_Accel_update4";
	/// <summary>
	/// Id of HONDA_CRV_ACCEL_UPDATE5; it shares the plain "HondaCRV Acceleration" name with
	/// update6, so the id is what tells them apart.
	/// </summary>
	public const string HONDA_CRV_ACCEL_UPDATE5_ID = "moto_HONDA_CRV_Accel_update5";
	/// <summary>
	/// Id of HONDA_CRV_ACCEL_UPDATE6, the last CRV acceleration level, with a null next link and a
	/// price of getItemPrice(6).
	/// </summary>
	public const string HONDA_CRV_ACCEL_UPDATE6_ID = "moto_HONDA_CRV_Accel_update6";

	//Steer
	public const string HONDA_CRV_STEER_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_crv_Steer";
	/// <summary>
	/// Id of HONDA_CRV_STEER_UPDATE0, the first CRV steering level: null previous link, next
	/// moto_HONDA_CRV_Steer_update1, price HondaCRV.steerFactor.getItemPrice(0).
	/// </summary>
	public const string HONDA_CRV_STEER_UPDATE0_ID = "moto_HONDA_CRV_Steer_update0";
	/// <summary>
	/// Id of HONDA_CRV_STEER_UPDATE1, reached from update0 and pointing on to update2, charged at
	/// steerFactor.getItemPrice(1).
	/// </summary>
	public const string HONDA_CRV_STEER_UPDATE1_ID = "moto_HONDA_CRV_Steer_update1";
	/// <summary>
	/// Id of HONDA_CRV_STEER_UPDATE2, the third CRV steering level, priced from index 2.
	/// </summary>
	public const string HONDA_CRV_STEER_UPDATE2_ID = "moto_HONDA_CRV_Steer_update2";
	/// <summary>
	/// Id of HONDA_CRV_STEER_UPDATE3. The chain's good id is the value of
	/// HONDA_CRV_STEER_PRODUCT_ID, the item id of MOTO_HONDA_CRV_STEER.
	/// </summary>
	public const string HONDA_CRV_STEER_UPDATE3_ID = "moto_HONDA_CRV_Steer_update3";
	/// <summary>
	/// Id of HONDA_CRV_STEER_UPDATE4, between update3 and update5, costing
	/// steerFactor.getItemPrice(4).
	/// </summary>
	public const string HONDA_CRV_STEER_UPDATE4_ID = "moto_HONDA_CRV_Steer_update4";
	/// <summary>
	/// Id of HONDA_CRV_STEER_UPDATE5, the second-to-last CRV steering level, priced at
	/// getItemPrice(5).
	/// </summary>
	public const string HONDA_CRV_STEER_UPDATE5_ID = "moto_HONDA_CRV_Steer_update5";
	/// <summary>
	/// Id of HONDA_CRV_STEER_UPDATE6, the top rung, with a null next link and a price of
	/// steerFactor.getItemPrice(6).
	/// </summary>
	public const string HONDA_CRV_STEER_UPDATE6_ID = "moto_HONDA_CRV_Steer_update6";

	//Brake
	public const string HONDA_CRV_BRAKE_PRODUCT_ID = "com.syvivo.motoracing.moto_honda_crv_Brake";
	/// <summary>
	/// Id of HONDA_CRV_BRAKE_UPDATE0, the first CRV brake level: no previous link, next
	/// moto_HONDA_CRV_Brake_update1, price HondaCRV.brakeFactor.getItemPrice(0).
	/// </summary>
	public const string HONDA_CRV_BRAKE_UPDATE0_ID = "moto_HONDA_CRV_Brake_update0";
	/// <summary>
	/// Id of HONDA_CRV_BRAKE_UPDATE1, priced at brakeFactor.getItemPrice(1), linked to update0 and
	/// update2.
	/// </summary>
	public const string HONDA_CRV_BRAKE_UPDATE1_ID = "moto_HONDA_CRV_Brake_update1";
	/// <summary>
	/// Id of HONDA_CRV_BRAKE_UPDATE2, the third CRV brake level, read from index 2.
	/// </summary>
	public const string HONDA_CRV_BRAKE_UPDATE2_ID = "moto_HONDA_CRV_Brake_update2";
	/// <summary>
	/// Id of HONDA_CRV_BRAKE_UPDATE3. The brake upgrades share the good id
	/// com.syvivo.motoracing.moto_honda_crv_Brake, equal to HONDA_CRV_BRAKE_PRODUCT_ID.
	/// </summary>
	public const string HONDA_CRV_BRAKE_UPDATE3_ID = "moto_HONDA_CRV_Brake_update3";
	/// <summary>
	/// Id of HONDA_CRV_BRAKE_UPDATE4, between update3 and update5, charged at
	/// brakeFactor.getItemPrice(4).
	/// </summary>
	public const string HONDA_CRV_BRAKE_UPDATE4_ID = "moto_HONDA_CRV_Brake_update4";
	/// <summary>
	/// Id of HONDA_CRV_BRAKE_UPDATE5, whose next link is update6, costing getItemPrice(5).
	/// </summary>
	public const string HONDA_CRV_BRAKE_UPDATE5_ID = "moto_HONDA_CRV_Brake_update5";
	/// <summary>
	/// Id of HONDA_CRV_BRAKE_UPDATE6, the final CRV brake level, with a null next link and a price
	/// of brakeFactor.getItemPrice(6).
	/// </summary>
	public const string HONDA_CRV_BRAKE_UPDATE6_ID = "moto_HONDA_CRV_Brake_update6";


	//<!--YamahaXSMProduct_ID?? -->
	public const string YAMAHA_XSM_PRODUCT_ID = "com.syvivo.motoracing.moto_yamaha_xsm";


	//torque
	public const string YAMAHA_XSM_TORQUE_PRODUCT_ID = "com.syvivo.motoracing.moto_yamaha_xsm_Torque";
	/// <summary>
	/// Id of YAMAHA_XSM_TORQUE_UPDATE0, the first XSM torque level: null previous link, next
	/// moto_YAMAHA_XSM_Torque_update1, price YamahaXSM.torque.getItemPrice(0).
	/// </summary>
	public const string YAMAHA_XSM_TORQUE_UPDATE0_ID = "moto_YAMAHA_XSM_Torque_update0";
	/// <summary>
	/// Id of YAMAHA_XSM_TORQUE_UPDATE1, linked from update0 and to update2, costing
	/// YamahaXSM.torque.getItemPrice(1).
	/// </summary>
	public const string YAMAHA_XSM_TORQUE_UPDATE1_ID = "moto_YAMAHA_XSM_Torque_update1";
	/// <summary>
	/// Id of YAMAHA_XSM_TORQUE_UPDATE2, the third XSM torque level, priced at index 2.
	/// </summary>
	public const string YAMAHA_XSM_TORQUE_UPDATE2_ID = "moto_YAMAHA_XSM_Torque_update2";
	/// <summary>
	/// Id of YAMAHA_XSM_TORQUE_UPDATE3. Its good id, com.syvivo.motoracing.moto_yamaha_xsm_Torque,
	/// equals YAMAHA_XSM_TORQUE_PRODUCT_ID, the item id of MOTO_YAMAHA_XSM_TORQUE.
	/// </summary>
	public const string YAMAHA_XSM_TORQUE_UPDATE3_ID = "moto_YAMAHA_XSM_Torque_update3";
	/// <summary>
	/// Id of YAMAHA_XSM_TORQUE_UPDATE4, between update3 and update5, charged at
	/// torque.getItemPrice(4).
	/// </summary>
	public const string YAMAHA_XSM_TORQUE_UPDATE4_ID = "moto_YAMAHA_XSM_Torque_update4";
	/// <summary>
	/// Id of YAMAHA_XSM_TORQUE_UPDATE5, pointing forward to update6, priced at getItemPrice(5).
	/// </summary>
	public const string YAMAHA_XSM_TORQUE_UPDATE5_ID = "moto_YAMAHA_XSM_Torque_update5";
	/// <summary>
	/// Id of YAMAHA_XSM_TORQUE_UPDATE6, the top XSM torque level, with a null next link;
	/// getItemPrice(6) must be valid for this table at initialization.
	/// </summary>
	public const string YAMAHA_XSM_TORQUE_UPDATE6_ID = "moto_YAMAHA_XSM_Torque_update6";


	//Accel
	public const string YAMAHA_XSM_ACCEL_PRODUCT_ID = "com.syvivo.motoracing.moto_yamaha_xsm_Accel";
	/// <summary>
	/// Id of YAMAHA_XSM_ACCEL_UPDATE0, the first XSM acceleration level: no previous link, next
	/// moto_YAMAHA_XSM_Accel_update1, price YamahaXSM.accelerFactor.getItemPrice(0).
	/// </summary>
	public const string YAMAHA_XSM_ACCEL_UPDATE0_ID = "moto_YAMAHA_XSM_Accel_update0";
	/// <summary>
	/// Id of YAMAHA_XSM_ACCEL_UPDATE1, costing accelerFactor.getItemPrice(1), with update0 behind
	/// it and update2 ahead of it.
	/// </summary>
	public const string YAMAHA_XSM_ACCEL_UPDATE1_ID = "moto_YAMAHA_XSM_Accel_update1";
	/// <summary>
	/// Id of YAMAHA_XSM_ACCEL_UPDATE2, the third XSM acceleration level, priced from index 2.
	/// </summary>
	public const string YAMAHA_XSM_ACCEL_UPDATE2_ID = "moto_YAMAHA_XSM_Accel_update2";
	/// <summary>
	/// Id of YAMAHA_XSM_ACCEL_UPDATE3. The chain's good id equals YAMAHA_XSM_ACCEL_PRODUCT_ID, the
	/// item id of MOTO_YAMAHA_XSM_ACCEL.
	/// </summary>
	public const string YAMAHA_XSM_ACCEL_UPDATE3_ID = "moto_YAMAHA_XSM_Accel_update3";
	/// <summary>
	/// Id of YAMAHA_XSM_ACCEL_UPDATE4, linking update3 to update5, priced at
	/// accelerFactor.getItemPrice(4).
	/// </summary>
	public const string YAMAHA_XSM_ACCEL_UPDATE4_ID = "moto_YAMAHA_XSM_Accel_update4";
	/// <summary>
	/// Id of YAMAHA_XSM_ACCEL_UPDATE5, whose display name has no level number, the same as update6.
	/// </summary>
	public const string YAMAHA_XSM_ACCEL_UPDATE5_ID = "moto_YAMAHA_XSM_Accel_update5";
	/// <summary>
	/// Id of YAMAHA_XSM_ACCEL_UPDATE6, the last XSM acceleration level, with a null next link and a
	/// price of getItemPrice(6).
	/// </summary>
	public const string YAMAHA_XSM_ACCEL_UPDATE6_ID = "moto_YAMAHA_XSM_Accel_update6";

	//Steer
	public const string YAMAHA_XSM_STEER_PRODUCT_ID = "com.syvivo.motoracing.moto_yamaha_xsm_Steer";
	/// <summary>
	/// Id of YAMAHA_XSM_STEER_UPDATE0, the first XSM steering level: null previous link, next
	/// moto_YAMAHA_XSM_Steer_update1, price YamahaXSM.steerFactor.getItemPrice(0).
	/// </summary>
	public const string YAMAHA_XSM_STEER_UPDATE0_ID = "moto_YAMAHA_XSM_Steer_update0";
	/// <summary>
	/// Id of YAMAHA_XSM_STEER_UPDATE1, reached from update0, leading to update2, costing
	/// steerFactor.getItemPrice(1).
	/// </summary>
	public const string YAMAHA_XSM_STEER_UPDATE1_ID = "moto_YAMAHA_XSM_Steer_update1";
	/// <summary>
	/// Id of YAMAHA_XSM_STEER_UPDATE2, the third XSM steering level, priced at index 2.
	/// </summary>
	public const string YAMAHA_XSM_STEER_UPDATE2_ID = "moto_YAMAHA_XSM_Steer_update2";
	/// <summary>
	/// Id of YAMAHA_XSM_STEER_UPDATE3. These upgrades name the value of YAMAHA_XSM_STEER_PRODUCT_ID
	/// as their good, tying them to MOTO_YAMAHA_XSM_STEER.
	/// </summary>
	public const string YAMAHA_XSM_STEER_UPDATE3_ID = "moto_YAMAHA_XSM_Steer_update3";
	/// <summary>
	/// Id of YAMAHA_XSM_STEER_UPDATE4, between update3 and update5, charged at
	/// steerFactor.getItemPrice(4).
	/// </summary>
	public const string YAMAHA_XSM_STEER_UPDATE4_ID = "moto_YAMAHA_XSM_Steer_update4";
	/// <summary>
	/// Id of YAMAHA_XSM_STEER_UPDATE5, the second-to-last XSM steering level, priced at
	/// getItemPrice(5).
	/// </summary>
	public const string YAMAHA_XSM_STEER_UPDATE5_ID = "moto_YAMAHA_XSM_Steer_update5";
	/// <summary>
	/// Id of YAMAHA_XSM_STEER_UPDATE6, the top rung, with a null next link and a price of
	/// steerFactor.getItemPrice(6).
	/// </summary>
	public const string YAMAHA_XSM_STEER_UPDATE6_ID = "moto_YAMAHA_XSM_Steer_update6";

	//Brake
	public const string YAMAHA_XSM_BRAKE_PRODUCT_ID = "com.syvivo.motoracing.moto_yamaha_xsm_Brake";
	/// <summary>
	/// Id of YAMAHA_XSM_BRAKE_UPDATE0, the first XSM brake level: no previous link, next
	/// moto_YAMAHA_XSM_Brake_update1, price YamahaXSM.brakeFactor.getItemPrice(0).
	/// </summary>
	public const string YAMAHA_XSM_BRAKE_UPDATE0_ID = "moto_YAMAHA_XSM_Brake_update0";
	/// <summary>
	/// Id of YAMAHA_XSM_BRAKE_UPDATE1, priced at brakeFactor.getItemPrice(1), linked to update0 and
	/// update2.
	/// </summary>
	public const string YAMAHA_XSM_BRAKE_UPDATE1_ID = "moto_YAMAHA_XSM_Brake_update1";
	/// <summary>
	/// Id of YAMAHA_XSM_BRAKE_UPDATE2, the third XSM brake level, read from index 2.
	/// </summary>
	public const string YAMAHA_XSM_BRAKE_UPDATE2_ID = "moto_YAMAHA_XSM_Brake_update2";
	/// <summary>
	/// Id of YAMAHA_XSM_BRAKE_UPDATE3. The brake chain's good id is
	/// com.syvivo.motoracing.moto_yamaha_xsm_Brake, equal to YAMAHA_XSM_BRAKE_PRODUCT_ID.
	/// </summary>
	public const string YAMAHA_XSM_BRAKE_UPDATE3_ID = "moto_YAMAHA_XSM_Brake_update3";
	/// <summary>
	/// Id of YAMAHA_XSM_BRAKE_UPDATE4, between update3 and update5, charged at
	/// brakeFactor.getItemPrice(4).
	/// </summary>
	public const string YAMAHA_XSM_BRAKE_UPDATE4_ID = "moto_YAMAHA_XSM_Brake_update4";
	/// <summary>
	/// Id of YAMAHA_XSM_BRAKE_UPDATE5, whose next link names update6, costing getItemPrice(5).
	/// </summary>
	public const string YAMAHA_XSM_BRAKE_UPDATE5_ID = "moto_YAMAHA_XSM_Brake_update5";
	/// <summary>
	/// Id of YAMAHA_XSM_BRAKE_UPDATE6, closing the XSM brake chain with a null next link and a
	/// price of brakeFactor.getItemPrice(6).
	/// </summary>
	public const string YAMAHA_XSM_BRAKE_UPDATE6_ID = "moto_YAMAHA_XSM_Brake_update6";

	//<!--KawasakiProduct_ID?? -->
	public const string KAWASAKI_XZ7RR_PRODUCT_ID = "com.syvivo.motoracing.moto_kawasaki_xz7rr";


	//torque
	public const string KAWASAKI_XZ7RR_TORQUE_PRODUCT_ID = "com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_TORQUE_UPDATE0, the first torque level for this bike: null previous
	/// link, next moto_KAWASAKI_XZ7RR_Torque_update1, price Kawasaki_SZ7RR.torque.getItemPrice(0).
	/// The ids use XZ7RR, while the LevelLoadManager property and the display names use
	/// Kawasaki_SZ7RR.
	/// </summary>
	public const string KAWASAKI_XZ7RR_TORQUE_UPDATE0_ID = "moto_KAWASAKI_XZ7RR_Torque_update0";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_TORQUE_UPDATE1, linked from update0 and to update2, costing
	/// Kawasaki_SZ7RR.torque.getItemPrice(1).
	/// </summary>
	public const string KAWASAKI_XZ7RR_TORQUE_UPDATE1_ID = "moto_KAWASAKI_XZ7RR_Torque_update1";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_TORQUE_UPDATE2, the third torque level, priced at index 2.
	/// </summary>
	public const string KAWASAKI_XZ7RR_TORQUE_UPDATE2_ID = "moto_KAWASAKI_XZ7RR_Torque_update2";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_TORQUE_UPDATE3. Its good id,
	/// com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque, equals KAWASAKI_XZ7RR_TORQUE_PRODUCT_ID,
	/// the item id of MOTO_KAWASAKI_XZ7RR_TORQUE.
	/// </summary>
	public const string KAWASAKI_XZ7RR_TORQUE_UPDATE3_ID = "moto_KAWASAKI_XZ7RR_Torque_update3";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_TORQUE_UPDATE4, between update3 and update5, charged at
	/// torque.getItemPrice(4).
	/// </summary>
	public const string KAWASAKI_XZ7RR_TORQUE_UPDATE4_ID = "moto_KAWASAKI_XZ7RR_Torque_update4";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_TORQUE_UPDATE5, pointing forward to update6, priced at getItemPrice(5).
	/// </summary>
	public const string KAWASAKI_XZ7RR_TORQUE_UPDATE5_ID = "moto_KAWASAKI_XZ7RR_Torque_update5";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_TORQUE_UPDATE6, the top torque level, with a null next link and a price
	/// of torque.getItemPrice(6).
	/// </summary>
	public const string KAWASAKI_XZ7RR_TORQUE_UPDATE6_ID = "moto_KAWASAKI_XZ7RR_Torque_update6";

	//Accel
	public const string KAWASAKI_XZ7RR_ACCEL_PRODUCT_ID = "com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_ACCEL_UPDATE0, the first acceleration level: no previous link, next
	/// moto_KAWASAKI_XZ7RR_Accel_update1, price Kawasaki_SZ7RR.accelerFactor.getItemPrice(0).
	/// </summary>
	public const string KAWASAKI_XZ7RR_ACCEL_UPDATE0_ID = "moto_KAWASAKI_XZ7RR_Accel_update0";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_ACCEL_UPDATE1, costing accelerFactor.getItemPrice(1), with update0
	/// behind it and update2 ahead of it.
	/// </summary>
	public const string KAWASAKI_XZ7RR_ACCEL_UPDATE1_ID = "moto_KAWASAKI_XZ7RR_Accel_update1";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_ACCEL_UPDATE2, the third acceleration level, priced from index 2.
	/// </summary>
	public const string KAWASAKI_XZ7RR_ACCEL_UPDATE2_ID = "moto_KAWASAKI_XZ7RR_Accel_update2";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_ACCEL_UPDATE3. The chain's good id equals
	/// KAWASAKI_XZ7RR_ACCEL_PRODUCT_ID, the item id of MOTO_KAWASAKI_XZ7RR_ACCEL.
	/// </summary>
	public const string KAWASAKI_XZ7RR_ACCEL_UPDATE3_ID = "moto_KAWASAKI_XZ7RR_Accel_update3";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_ACCEL_UPDATE4, linking update3 to update5, priced at
	/// accelerFactor.getItemPrice(4).
	/// </summary>
	public const string KAWASAKI_XZ7RR_ACCEL_UPDATE4_ID = "moto_KAWASAKI_XZ7RR_Accel_update4";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_ACCEL_UPDATE5, whose name and description match those of update6 word
	/// for word.
	/// </summary>
	public const string KAWASAKI_XZ7RR_ACCEL_UPDATE5_ID = "moto_KAWASAKI_XZ7RR_Accel_update5";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_ACCEL_UPDATE6, the last acceleration level, with a null next link and a
	/// price of getItemPrice(6).
	/// </summary>
	public const string KAWASAKI_XZ7RR_ACCEL_UPDATE6_ID = "moto_KAWASAKI_XZ7RR_Accel_update6";

	//Steer
	public const string KAWASAKI_XZ7RR_STEER_PRODUCT_ID = "com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_STEER_UPDATE0, the first steering level: null previous link, next
	/// moto_KAWASAKI_XZ7RR_Steer_update1, price Kawasaki_SZ7RR.steerFactor.getItemPrice(0).
	/// </summary>
	public const string KAWASAKI_XZ7RR_STEER_UPDATE0_ID = "moto_KAWASAKI_XZ7RR_Steer_update0";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_STEER_UPDATE1, reached from update0, leading to update2, costing
	/// steerFactor.getItemPrice(1).
	/// </summary>
	public const string KAWASAKI_XZ7RR_STEER_UPDATE1_ID = "moto_KAWASAKI_XZ7RR_Steer_update1";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_STEER_UPDATE2, the third steering level, priced at index 2.
	/// </summary>
	public const string KAWASAKI_XZ7RR_STEER_UPDATE2_ID = "moto_KAWASAKI_XZ7RR_Steer_update2";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_STEER_UPDATE3. These upgrades name the value of
	/// KAWASAKI_XZ7RR_STEER_PRODUCT_ID as their good, tying them to MOTO_KAWASAKI_XZ7RR_STEER.
	/// </summary>
	public const string KAWASAKI_XZ7RR_STEER_UPDATE3_ID = "moto_KAWASAKI_XZ7RR_Steer_update3";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_STEER_UPDATE4, between update3 and update5, charged at
	/// steerFactor.getItemPrice(4).
	/// </summary>
	public const string KAWASAKI_XZ7RR_STEER_UPDATE4_ID = "moto_KAWASAKI_XZ7RR_Steer_update4";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_STEER_UPDATE5, the second-to-last steering level, priced at
	/// getItemPrice(5).
	/// </summary>
	public const string KAWASAKI_XZ7RR_STEER_UPDATE5_ID = "moto_KAWASAKI_XZ7RR_Steer_update5";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_STEER_UPDATE6, the top rung, with a null next link and a price of
	/// steerFactor.getItemPrice(6).
	/// </summary>
	public const string KAWASAKI_XZ7RR_STEER_UPDATE6_ID = "moto_KAWASAKI_XZ7RR_Steer_update6";

	//Brake
	public const string KAWASAKI_XZ7RR_BRAKE_PRODUCT_ID = "com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_BRAKE_UPDATE0, the first brake level: no previous link, next
	/// moto_KAWASAKI_XZ7RR_Brake_update1, price Kawasaki_SZ7RR.brakeFactor.getItemPrice(0).
	/// </summary>
	public const string KAWASAKI_XZ7RR_BRAKE_UPDATE0_ID = "moto_KAWASAKI_XZ7RR_Brake_update0";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_BRAKE_UPDATE1, priced at brakeFactor.getItemPrice(1), linked to update0
	/// and update2.
	/// </summary>
	public const string KAWASAKI_XZ7RR_BRAKE_UPDATE1_ID = "moto_KAWASAKI_XZ7RR_Brake_update1";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_BRAKE_UPDATE2, the third brake level, read from index 2.
	/// </summary>
	public const string KAWASAKI_XZ7RR_BRAKE_UPDATE2_ID = "moto_KAWASAKI_XZ7RR_Brake_update2";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_BRAKE_UPDATE3. The brake chain's good id is
	/// com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake, equal to KAWASAKI_XZ7RR_BRAKE_PRODUCT_ID.
	/// </summary>
	public const string KAWASAKI_XZ7RR_BRAKE_UPDATE3_ID = "moto_KAWASAKI_XZ7RR_Brake_update3";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_BRAKE_UPDATE4, between update3 and update5, charged at
	/// brakeFactor.getItemPrice(4).
	/// </summary>
	public const string KAWASAKI_XZ7RR_BRAKE_UPDATE4_ID = "moto_KAWASAKI_XZ7RR_Brake_update4";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_BRAKE_UPDATE5, whose next link names update6, costing getItemPrice(5).
	/// </summary>
	public const string KAWASAKI_XZ7RR_BRAKE_UPDATE5_ID = "moto_KAWASAKI_XZ7RR_Brake_update5";
	/// <summary>
	/// Id of KAWASAKI_XZ7RR_BRAKE_UPDATE6, the last level of the last chain declared, with a null
	/// next link and a price of brakeFactor.getItemPrice(6).
	/// </summary>
	public const string KAWASAKI_XZ7RR_BRAKE_UPDATE6_ID = "moto_KAWASAKI_XZ7RR_Brake_update6";

	
	/// <summary>
	/// A category named General whose good-id list is built from an empty array, so it groups no
	/// items; GetCategories returns it as the only category. Every EquippableVG here uses the LOCAL
	/// model, which does not depend on category membership, so the empty list does not affect
	/// equipping.
	/// </summary>
	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory("General", new List<string>(
		new string[] { }
		));
	
	#region currency pack product ids
	// google play
	public const string PACK_10000_ID = "com.syvivo.motoracing.pack_10000_product";
	/// <summary>
	/// Product id of PACK_60000. The same string is the pack's Soomla item id and the market
	/// product id in its PurchaseWithMarket, so it has to match the product set up on the store
	/// side.
	/// </summary>
	public const string PACK_60000_ID = "com.syvivo.motoracing.pack_60000_product";
	/// <summary>
	/// Product id of PACK_150000, used both as its item id and as its market product id.
	/// </summary>
	public const string PACK_150000_ID = "com.syvivo.motoracing.pack_150000_product";
	/// <summary>
	/// Product id of PACK_2000000, serving as item id and market product id for the largest pack.
	/// </summary>
	public const string PACK_2000000_ID = "com.syvivo.motoracing.pack_2000000_product";
    #endregion

	/// <summary>
	/// Every pack credits this id, GOLD_CURRENCY is created with it, and every
	/// PurchaseWithVirtualItem debits it, so the whole in-game economy runs on this one currency.
	/// Because it is a const, its value is fixed at compile time, which lets GOLD_CURRENCY above
	/// use it before its declaration without reading null.
	/// </summary>
	public const string RALLARIA_CURRENCY_ITEM_ID = "currency_rallaria"; // this is used as an Item ID
	/// <summary>
	/// Item id of NITRO. That good is a SingleUseVG, so buying it repeatedly adds to the player's
	/// stock rather than being a one-time unlock.
	/// </summary>
	public const string NITRO_ID = "nitro";

	// pack purchases.
	
	public static VirtualCurrencyPack PACK_10000 = new VirtualCurrencyPack(
		"10.000 Gold",                                   // name
		"Buy 10.000 Gold ",                                                // description
		PACK_10000_ID, // item id
		10000,                                              // number of currencies in the pack
		RALLARIA_CURRENCY_ITEM_ID,                              // the currency associated with this pack
		new PurchaseWithMarket(PACK_10000_ID, 0.99));
	
	/// <summary>
	/// Credits 60000 gold for 4.99. Against PACK_10000's 10000 for 0.99 (about 10,101 gold per unit
	/// of money), this pack gives about 12,024 per unit, so larger packs give more gold for the
	/// money.
	/// </summary>
	public static VirtualCurrencyPack PACK_60000 = new VirtualCurrencyPack(
		"60000 Gold",                                   // name
		"Buy 60.000 Gold ",                                                // description
		PACK_60000_ID, // item id
		60000,                                              // number of currencies in the pack
		RALLARIA_CURRENCY_ITEM_ID,                              // the currency associated with this pack
		new PurchaseWithMarket(PACK_60000_ID, 4.99));

	/// <summary>
	/// Credits 150000 gold for 9.99, about 15,015 gold per unit of money, continuing the rising
	/// rate of the larger packs.
	/// </summary>
	public static VirtualCurrencyPack PACK_150000 = new VirtualCurrencyPack(
		"150000 Gold",                                   // name
		"Buy 150000 Gold", // description
		PACK_150000_ID, // item id
		150000,                                              // number of currencies in the pack
		RALLARIA_CURRENCY_ITEM_ID,                              // the currency associated with this pack
		new PurchaseWithMarket(PACK_150000_ID, 9.99));
	/// <summary>
	/// The largest pack: 2000000 gold for 99.99, about 20,002 gold per unit of money. The amount
	/// still fits in an int, the type of the currency count passed here.
	/// </summary>
	public static VirtualCurrencyPack PACK_2000000 = new VirtualCurrencyPack(
		"2000000 Gold",                                   // name
		"Buy 2000000 Gold", // description
		PACK_2000000_ID, // item id
		2000000,                                              // number of currencies in the pack
		RALLARIA_CURRENCY_ITEM_ID,                              // the currency associated with this pack
		new PurchaseWithMarket(PACK_2000000_ID, 99.99));

	
	// virtual goods
	public static VirtualGood NITRO = new SingleUseVG(
		"ONE_NITRO",                        // name
		"buy one NITRO",                    // description
		NITRO_ID,                       // item id
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, (int)VirtualGoodPrice.NITRO));


	/// <summary>
	/// Bought with real money through the market, not with gold, so it is the only good whose
	/// purchase does not touch currency_rallaria. As a LifetimeVG it is owned at most once, and its
	/// item id and market product id are the same constant.
	/// </summary>
	public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
		"No Ads",                        // name
		"No More Ads!",                  // description
		NO_ADS_LIFETIME_PRODUCT_ID,      // item id
		new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, 2.99));




	//harley
	public static VirtualGood MOTO_HARLEY = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Harley", 
		"Harley",                   
		HARLEY_PRODUCT_ID,       
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, 
		                            LevelLoadManager.Instance.Harley.Price));


	/// <summary>
	/// The torque stat good for the Harley, equipped with the LOCAL model, so equipping it does not
	/// unequip the other stat goods or the bike. Its price reuses Harley.torque.getItemPrice(0),
	/// the same value as HARLEY_TORQUE_UPDATE0. Like every bike-related field, it reads
	/// LevelLoadManager.Instance while the static fields initialize, so that instance and its bike
	/// data must exist before any static field of InAppAssets is first read.
	/// </summary>
	public static VirtualGood MOTO_HARLEY_TORQUE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Harley Torque",                
		"Harley Torque",                   
		HARLEY_TORQUE_PRODUCT_ID,      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, 
		           LevelLoadManager.Instance.Harley.torque.getItemPrice(0)));

	/// <summary>
	/// Acceleration stat good for the Harley, priced at Harley.accelerFactor.getItemPrice(0), the
	/// same as HARLEY_ACCEL_UPDATE0. Its item id, HARLEY_ACCEL_PRODUCT_ID, is the good id that all
	/// seven acceleration upgrades refer to.
	/// </summary>
	public static VirtualGood MOTO_HARLEY_ACCEL = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Harley Acceleration",                
		"Harley Acceleration",                   
		HARLEY_ACCEL_PRODUCT_ID,                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, 
	           LevelLoadManager.Instance.Harley.accelerFactor.getItemPrice(0)));

	/// <summary>
	/// Brake stat good for the Harley; its item id is the good id of the HARLEY_BRAKE_UPDATE chain,
	/// and its price comes from index 0 of brakeFactor. The price is fetched once, when this field
	/// initializes.
	/// </summary>
	public static VirtualGood MOTO_HARLEY_BRAKE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Harley Brake",                
		"Harley Brake",                   
		HARLEY_BRAKE_PRODUCT_ID,                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, 
		                            LevelLoadManager.Instance.Harley.brakeFactor.getItemPrice(0)));

	/// <summary>
	/// Steering stat good for the Harley, priced at steerFactor.getItemPrice(0). In GetGoods it is
	/// listed directly before its seven upgrades, like each stat good.
	/// </summary>
	public static VirtualGood MOTO_HARLEY_STEER = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Harley Steer",                
		"Harley Steer",                   
		HARLEY_STEER_PRODUCT_ID,           
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, 
		                            LevelLoadManager.Instance.Harley.steerFactor.getItemPrice(0)));




	//HARLEY torque

	//update 0
	public static VirtualGood HARLEY_TORQUE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Torque",                     
		"moto_harley_Torque_update1",      
		null,                
		"Harley Torque Update 0",          
		"Harley Torque update 0",            
		"moto_harley_Torque_update0",         
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.torque.getItemPrice(0)));


	//update 1
	public static VirtualGood HARLEY_TORQUE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Torque",                      
		"moto_harley_Torque_update2",      
		"moto_harley_Torque_update0",                
		"Harley Torque Update 1",             
		"Harley Torque update 1",          
		"moto_harley_Torque_update1",                 
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.torque.getItemPrice(1)));
	
	
	//update 2
	public static VirtualGood HARLEY_TORQUE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Torque",                        
		"moto_harley_Torque_update3",                 
		"moto_harley_Torque_update1",       
		"Harley Torque update 2",                  
		"Harley Torque update 2",    
		"moto_harley_Torque_update2",                        
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.torque.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HARLEY_TORQUE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Torque",                   
		"moto_harley_Torque_update4",                         
		"moto_harley_Torque_update2",        
		"Harley Torque update 3",                 
		"Harley Torque update 3",             
		"moto_harley_Torque_update3",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.torque.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HARLEY_TORQUE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Torque",                   
		"moto_harley_Torque_update5",                    
		"moto_harley_Torque_update3",                   
		"Harley Torque update 4",                  
		"Harley Torque  update 4",               
		"moto_harley_Torque_update4",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.torque.getItemPrice(4)));
	
	
	//update 5
	public static VirtualGood HARLEY_TORQUE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Torque",                    
		"moto_harley_Torque_update6",                      
		"moto_harley_Torque_update4",                
		"Harley Torque update 5",                    
		"Harley Torque update 5 ",                   
		"moto_harley_Torque_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.torque.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HARLEY_TORQUE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Torque",                   
		null,                      
		"moto_harley_Torque_update5",                   
		"Harley Torque  update 6",                  
		"Harley Torque  update 6",                    
		"moto_harley_Torque_update6",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.torque.getItemPrice(6)));



	//HARLEY accelerFactor/////////////////////

	//update 0
	public static VirtualGood HARLEY_ACCEL_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Accel",                    
		"moto_harley_Accel_update1",                     
		null,               
		"Harley Acceleration update 0",        
		"Harley Acceleration update 0",                      
		"moto_harley_Accel_update0",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.accelerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HARLEY_ACCEL_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Accel",                     
		"moto_harley_Accel_update2",                  
		"moto_harley_Accel_update0",                      
		"Harley Acceleration update 1",          
		"Harley Acceleration update 1",                  
		"moto_harley_Accel_update1",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.accelerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HARLEY_ACCEL_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Accel",                   
		"moto_harley_Accel_update3",                      
		"moto_harley_Accel_update1",                      
		"Harley Acceleration update 2",                 
		"Harley Acceleration update 2",                 
		"moto_harley_Accel_update2",                      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.accelerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HARLEY_ACCEL_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Accel",                    
		"moto_harley_Accel_update4",                    
		"moto_harley_Accel_update2",                    
		"Harley Acceleration update 3",               
		"Harley Acceleration update 3",               
		"moto_harley_Accel_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.accelerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HARLEY_ACCEL_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Accel",                     
		"moto_harley_Accel_update5",                     
		"moto_harley_Accel_update3",                     
		"Harley Acceleration update 4",            
		"Harley Acceleration  update 4",                      
		"moto_harley_Accel_update4",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.accelerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HARLEY_ACCEL_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Accel",                     
		"moto_harley_Accel_update6",                     
		"moto_harley_Accel_update4",                  
		"Harley Acceleration",                    
		"Harley Acceleration",                     
		"moto_harley_Accel_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.accelerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HARLEY_ACCEL_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Accel",                      
		null,                   
		"moto_harley_Accel_update5",                    
		"Harley Acceleration",               
		"Harley Acceleration",             
		"moto_harley_Accel_update6",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.accelerFactor.getItemPrice(6)));


	///////////////////HARLEY BRAKE ///////////////////////////
	//update 0
	public static VirtualGood HARLEY_BRAKE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Brake",            
		"moto_harley_Brake_update1",         
		null,             
		"Harley Brake update 0",                  
		"Harley Brake update 0",                   
		"moto_harley_Brake_update0",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.brakeFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HARLEY_BRAKE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Brake",                     
		"moto_harley_Brake_update2",                   
		"moto_harley_Brake_update0",              
		"Harley Brake update 1",                    
		"Harley Brake update 1",                   
		"moto_harley_Brake_update1",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.brakeFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HARLEY_BRAKE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Brake",                    
		"moto_harley_Brake_update3",                     
		"moto_harley_Brake_update1",                  
		"Harley Brake update 2",                 
		"Harley Brake update 2",                   
		"moto_harley_Brake_update2",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.brakeFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HARLEY_BRAKE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Brake",                   
		"moto_harley_Brake_update4",                     
		"moto_harley_Brake_update2",                     
		"Harley Brake update 3",                    
		"Harley Brake update 3",                    
		"moto_harley_Brake_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.brakeFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HARLEY_BRAKE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Brake",                     
		"moto_harley_Brake_update5",                    
		"moto_harley_Brake_update3",                   
		"Harley Brake update 4",                     
		"Harley Brake update 4",                     
		"moto_harley_Brake_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.brakeFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HARLEY_BRAKE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Brake",                   
		"moto_harley_Brake_update6",                     
		"moto_harley_Brake_update4",                     
		"Harley Brake update 5",                     
		"Harley Brake update 5",                     
		"moto_harley_Brake_update5",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.brakeFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HARLEY_BRAKE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Brake",                   
		null,                          
		"moto_harley_Brake_update5",                    
		"Harley Brake  update 6",                 
		"Harley Brake  update 6",                
		"moto_harley_Brake_update6",                       
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.brakeFactor.getItemPrice(6)));

	///////////////////HARLEY STEER ///////////////////////////
	//update 0
	public static VirtualGood HARLEY_STEER_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Steer",                    
		"moto_harley_Steer_update1",                    
		null,                   
		"Harley Steer update 0",                        
		"Harley Steer update 0",                      
		"moto_harley_Steer_update0",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.steerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HARLEY_STEER_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Steer",                    
		"moto_harley_Steer_update2",                     
		"moto_harley_Steer_update0",         
		"Harley Steer update 1",                      
		"Harley Steer update 1",                     
		"moto_harley_Steer_update1",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.steerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HARLEY_STEER_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Steer",                    
		"moto_harley_Steer_update3",                    
		"moto_harley_Steer_update1",                  
		"Harley Steer update 2",                  
		"Harley Steer update 2",                   
		"moto_harley_Steer_update2",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.steerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HARLEY_STEER_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Steer",                    
		"moto_harley_Steer_update4",                    
		"moto_harley_Steer_update2",                     
		"Harley Steer update 3",                      
		"Harley Steer update 3",                      
		"moto_harley_Steer_update3",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.steerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HARLEY_STEER_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Steer",                     
		"moto_harley_Steer_update5",                     
		"moto_harley_Steer_update3",                   
		"Harley Steer update 4",                   
		"Harley Steer update 4",                    
		"moto_harley_Steer_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.steerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HARLEY_STEER_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Steer",          
		"moto_harley_Steer_update6",                       
		"moto_harley_Steer_update4",                    
		"Harley Steer update 5",                       
		"Harley Steer update 5",                      
		"moto_harley_Steer_update5",                       
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.steerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HARLEY_STEER_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_harley_Steer",                    
		null,                    
		"moto_harley_Steer_update5",                    
		"Harley Steer update 6",                     
		"Harley Steer update 6",                     
		"moto_harley_Steer_update6",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Harley.steerFactor.getItemPrice(6)));



	//HONDA CBR
	public static VirtualGood MOTO_HONDA_CBR = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Honda CBR",                
		"Honda CBR",                   
		HONDA_CBR_PRODUCT_ID,                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.Price));
	
	
	/// <summary>
	/// CBR torque stat good, priced at HondaCBR.torque.getItemPrice(0), the same index as
	/// HONDA_CBR_TORQUE_UPDATE0. Its item id, HONDA_CBR_TORQUE_PRODUCT_ID, is the good id shared by
	/// the seven CBR torque upgrades.
	/// </summary>
	public static VirtualGood MOTO_HONDA_CBR_TORQUE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"HondaCBR Torque",                
		"HondaCBR Torque",                   
		HONDA_CBR_TORQUE_PRODUCT_ID,           
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.torque.getItemPrice(0)));
	
	/// <summary>
	/// CBR acceleration stat good. Its price is index 0 of HondaCBR.accelerFactor, and its item id
	/// links the HONDA_CBR_ACCEL_UPDATE chain to it.
	/// </summary>
	public static VirtualGood MOTO_HONDA_CBR_ACCEL = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"HondaCBR Acceleration",                
		"HondaCBR Acceleration",                   
		HONDA_CBR_ACCEL_PRODUCT_ID,                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.accelerFactor.getItemPrice(0)));
	
	/// <summary>
	/// CBR brake stat good, priced at HondaCBR.brakeFactor.getItemPrice(0) and equipped under the
	/// LOCAL model, so it can be equipped alongside the other CBR stat goods.
	/// </summary>
	public static VirtualGood MOTO_HONDA_CBR_BRAKE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"HondaCBR Brake",                
		"HondaCBR Brake",                   
		HONDA_CBR_BRAKE_PRODUCT_ID,                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.brakeFactor.getItemPrice(0)));
	
	/// <summary>
	/// CBR steering stat good, priced at HondaCBR.steerFactor.getItemPrice(0); the
	/// HONDA_CBR_STEER_UPDATE chain names its item id as their good.
	/// </summary>
	public static VirtualGood MOTO_HONDA_CBR_STEER = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"HondaCBR Steer",                
		"HondaCBR Steer",                   
		HONDA_CBR_STEER_PRODUCT_ID,           
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.steerFactor.getItemPrice(0)));
	
	
	
	
	//HONDA CBR torque
	
	//update 0
	public static VirtualGood HONDA_CBR_TORQUE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Torque",           
		"moto_Honda_CBR_Torque_update1",      
		null,                
		"HondaCBR Torque Update 0",           
		"HondaCBR Torque update 0",           
		"moto_Honda_CBR_Torque_update0",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.torque.getItemPrice(0)));
	
	
	//update 1
	public static VirtualGood HONDA_CBR_TORQUE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Torque",            
		"moto_Honda_CBR_Torque_update2",      
		"moto_Honda_CBR_Torque_update0",                
		"HondaCBR Torque Update 1",           
		"HondaCBR Torque update 1",           
		"moto_Honda_CBR_Torque_update1",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.torque.getItemPrice(1)));
	
	
	//update 2
	public static VirtualGood HONDA_CBR_TORQUE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Torque",            
		"moto_Honda_CBR_Torque_update3",      
		"moto_Honda_CBR_Torque_update1",       
		"HondaCBR Torque update 2",           
		"HondaCBR Torque update 2",           
		"moto_Honda_CBR_Torque_update2",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.torque.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HONDA_CBR_TORQUE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Torque",            
		"moto_Honda_CBR_Torque_update4",      
		"moto_Honda_CBR_Torque_update2",                
		"HondaCBR Torque update 3",           
		"HondaCBR Torque update 3",           
		"moto_Honda_CBR_Torque_update3",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.torque.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HONDA_CBR_TORQUE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Torque",                   
		"moto_Honda_CBR_Torque_update5",                    
		"moto_Honda_CBR_Torque_update3",                   
		"HondaCBR Torque update 4",                  
		"HondaCBR Torque  update 4",               
		"moto_Honda_CBR_Torque_update4",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.torque.getItemPrice(4)));
	
	
	//update 5
	public static VirtualGood HONDA_CBR_TORQUE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Torque",                    
		"moto_Honda_CBR_Torque_update6",                      
		"moto_Honda_CBR_Torque_update4",                
		"HondaCBR Torque update 5",                    
		"HondaCBR Torque update 5 ",                   
		"moto_Honda_CBR_Torque_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.torque.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HONDA_CBR_TORQUE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Torque",                   
		null,                      
		"moto_Honda_CBR_Torque_update5",                   
		"HondaCBR Torque  update 6",                  
		"HondaCBR Torque  update 6",                    
		"moto_Honda_CBR_Torque_update6",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.torque.getItemPrice(6)));


	//HONDA CBR accelerFactor/////////////////////
	//update 0
	public static VirtualGood HONDA_CBR_ACCEL_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Accel",                     
		"moto_Honda_CBR_Accel_update1",             
		null,              
		"HondaCBR Acceleration update 0",        
		"HondaCBR Acceleration update 0",             
		"moto_Honda_CBR_Accel_update0",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.accelerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HONDA_CBR_ACCEL_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Accel",                    
		"moto_Honda_CBR_Accel_update2",                     
		"moto_Honda_CBR_Accel_update0",              
		"HondaCBR Acceleration update 1",          
		"HondaCBR Acceleration update 1",               
		"moto_Honda_CBR_Accel_update1",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.accelerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HONDA_CBR_ACCEL_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Accel",                     
		"moto_Honda_CBR_Accel_update3",                      
		"moto_Honda_CBR_Accel_update1",                    
		"HondaCBR Acceleration update 2",                 
		"HondaCBR Acceleration update 2",         
		"moto_Honda_CBR_Accel_update2",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.accelerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HONDA_CBR_ACCEL_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Accel",                     
		"moto_Honda_CBR_Accel_update4",                    
		"moto_Honda_CBR_Accel_update2",                     
		"HondaCBR Acceleration update 3",           
		"HondaCBR Acceleration update 3",               
		"moto_Honda_CBR_Accel_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.accelerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HONDA_CBR_ACCEL_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Accel",                    
		"moto_Honda_CBR_Accel_update5",                     
		"moto_Honda_CBR_Accel_update3",                     
		"HondaCBR Acceleration update 4",             
		"HondaCBR Acceleration  update 4",                     
		"moto_Honda_CBR_Accel_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.accelerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HONDA_CBR_ACCEL_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Accel",                    
		"moto_Honda_CBR_Accel_update6",                    
		"moto_Honda_CBR_Accel_update4",                
		"HondaCBR Acceleration",                    
		"HondaCBR Acceleration",                    
		"moto_Honda_CBR_Accel_update5",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.accelerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HONDA_CBR_ACCEL_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Accel",                    
		null,                     
		"moto_Honda_CBR_Accel_update5",                    
		"HondaCBR Acceleration",                
		"HondaCBR Acceleration",                   
		"moto_Honda_CBR_Accel_update6",            
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.accelerFactor.getItemPrice(6)));



	///////////////////HONDA CBR BRAKE ///////////////////////////
	//update 0
	public static VirtualGood HONDA_CBR_BRAKE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Brake",            
		"moto_Honda_CBR_Brake_update1",                 
		null,             
		"HondaCBR Brake update 0",                  
		"HondaCBR Brake update 0",                   
		"moto_Honda_CBR_Brake_update0",                 
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.brakeFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HONDA_CBR_BRAKE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Brake",                    
		"moto_Honda_CBR_Brake_update2",                     
		"moto_Honda_CBR_Brake_update0",              
		"HondaCBR Brake update 1",                    
		"HondaCBR Brake update 1",                   
		"moto_Honda_CBR_Brake_update1",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.brakeFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HONDA_CBR_BRAKE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Brake",                    
		"moto_Honda_CBR_Brake_update3",                     
		"moto_Honda_CBR_Brake_update1",                   
		"HondaCBR Brake update 2",                 
		"HondaCBR Brake update 2",                   
		"moto_Honda_CBR_Brake_update2",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.brakeFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HONDA_CBR_BRAKE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Brake",                    
		"moto_Honda_CBR_Brake_update4",                    
		"moto_Honda_CBR_Brake_update2",                     
		"HondaCBR Brake update 3",                    
		"HondaCBR Brake update 3",                    
		"moto_Honda_CBR_Brake_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.brakeFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HONDA_CBR_BRAKE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Brake",                   
		"moto_Honda_CBR_Brake_update5",                    
		"moto_Honda_CBR_Brake_update3",                    
		"HondaCBR Brake update 4",                     
		"HondaCBR Brake update 4",                    
		"moto_Honda_CBR_Brake_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.brakeFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HONDA_CBR_BRAKE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Brake",                    
		"moto_Honda_CBR_Brake_update6",                    
		"moto_Honda_CBR_Brake_update4",                    
		"HondaCBR Brake update 5",                     
		"HondaCBR Brake update 5",                    
		"moto_Honda_CBR_Brake_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.brakeFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HONDA_CBR_BRAKE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Brake",                    
		null,                    
		"moto_Honda_CBR_Brake_update5",                     
		"HondaCBR Brake  update 6",                 
		"HondaCBR Brake  update 6",                
		"moto_Honda_CBR_Brake_update6",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.brakeFactor.getItemPrice(6)));
	
	///////////////////HONDA CBR STEER ///////////////////////////
	//update 0
	public static VirtualGood HONDA_CBR_STEER_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Steer",                     
		"moto_Honda_CBR_Steer_update1",                     
		null,                   
		"HondaCBR Steer update 0",                     
		"HondaCBR Steer update 0",                   
		"moto_Honda_CBR_Steer_update0",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.steerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HONDA_CBR_STEER_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Steer",                     
		"moto_Honda_CBR_Steer_update2",                    
		"moto_Honda_CBR_Steer_update0",         
		"HondaCBR Steer update 1",                     
		"HondaCBR Steer update 1",                    
		"moto_Honda_CBR_Steer_update1",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.steerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HONDA_CBR_STEER_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Steer",                    
		"moto_Honda_CBR_Steer_update3",                    
		"moto_Honda_CBR_Steer_update1",                   
		"HondaCBR Steer update 2",                  
		"HondaCBR Steer update 2",                    
		"moto_Honda_CBR_Steer_update2",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.steerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HONDA_CBR_STEER_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Steer",                    
		"moto_Honda_CBR_Steer_update4",                     
		"moto_Honda_CBR_Steer_update2",                    
		"HondaCBR Steer update 3",                      
		"HondaCBR Steer update 3",                      
		"moto_Honda_CBR_Steer_update3",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.steerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HONDA_CBR_STEER_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Steer",                    
		"moto_Honda_CBR_Steer_update5",                    
		"moto_Honda_CBR_Steer_update3",                     
		"HondaCBR Steer update 4",                     
		"HondaCBR Steer update 4",                     
		"moto_Honda_CBR_Steer_update4",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.steerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HONDA_CBR_STEER_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Steer",          
		"moto_Honda_CBR_Steer_update6",                      
		"moto_Honda_CBR_Steer_update4",                     
		"HondaCBR Steer update 5",                       
		"HondaCBR Steer update 5",                      
		"moto_Honda_CBR_Steer_update5",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.steerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HONDA_CBR_STEER_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_cbr_Steer",                    
		null,                   
		"moto_Honda_CBR_Steer_update5",                     
		"HondaCBR Steer update 6",                  
		"HondaCBR Steer update 6",                   
		"moto_Honda_CBR_Steer_update6",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCBR.steerFactor.getItemPrice(6)));





	//HONDA CRV
	public static VirtualGood MOTO_HONDA_CRV = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Honda CRV",                
		"Honda CRV",                   
		HONDA_CRV_PRODUCT_ID,                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.Price));
	
	
	/// <summary>
	/// CRV torque stat good, priced at HondaCRV.torque.getItemPrice(0), matching
	/// HONDA_CRV_TORQUE_UPDATE0. Its item id is the good id of the seven CRV torque upgrades.
	/// </summary>
	public static VirtualGood MOTO_HONDA_CRV_TORQUE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"HondaCRV Torque",                
		"HondaCRV Torque",                   
		HONDA_CRV_TORQUE_PRODUCT_ID,            
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.torque.getItemPrice(0)));
	
	/// <summary>
	/// CRV acceleration stat good; its price is index 0 of HondaCRV.accelerFactor, and its item id
	/// ties the HONDA_CRV_ACCEL_UPDATE chain to it.
	/// </summary>
	public static VirtualGood MOTO_HONDA_CRV_ACCEL = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"HondaCRV Acceleration",                
		"HondaCRV Acceleration",                   
		HONDA_CRV_ACCEL_PRODUCT_ID,                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.accelerFactor.getItemPrice(0)));
	
	/// <summary>
	/// CRV brake stat good, priced at HondaCRV.brakeFactor.getItemPrice(0) and read once during
	/// static initialization.
	/// </summary>
	public static VirtualGood MOTO_HONDA_CRV_BRAKE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"HondaCRV Brake",                
		"HondaCRV Brake",                   
		HONDA_CRV_BRAKE_PRODUCT_ID,                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.brakeFactor.getItemPrice(0)));
	
	/// <summary>
	/// CRV steering stat good, priced at HondaCRV.steerFactor.getItemPrice(0), with LOCAL equipping
	/// like every other equippable in this class.
	/// </summary>
	public static VirtualGood MOTO_HONDA_CRV_STEER = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"HondaCRV Steer",                
		"HondaCRV Steer",                   
		HONDA_CRV_STEER_PRODUCT_ID,                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.steerFactor.getItemPrice(0)));
	
	//HONDA CRV torque
	
	//update 0
	public static VirtualGood HONDA_CRV_TORQUE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Torque",           
		"moto_HONDA_CRV_Torque_update1",      
		null,                
		"HondaCRV Torque Update 0",           
		"HondaCRV Torque update 0",           
		"moto_HONDA_CRV_Torque_update0",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.torque.getItemPrice(0)));
	
	
	//update 1
	public static VirtualGood HONDA_CRV_TORQUE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Torque",            
		"moto_HONDA_CRV_Torque_update2",      
		"moto_HONDA_CRV_Torque_update0",                
		"HondaCRV Torque Update 1",           
		"HondaCRV Torque update 1",           
		"moto_HONDA_CRV_Torque_update1",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.torque.getItemPrice(1)));
	
	
	//update 2
	public static VirtualGood HONDA_CRV_TORQUE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Torque",            
		"moto_HONDA_CRV_Torque_update3",      
		"moto_HONDA_CRV_Torque_update1",       
		"HondaCRV Torque update 2",           
		"HondaCRV Torque update 2",           
		"moto_HONDA_CRV_Torque_update2",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.torque.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HONDA_CRV_TORQUE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Torque",            
		"moto_HONDA_CRV_Torque_update4",      
		"moto_HONDA_CRV_Torque_update2",                
		"HondaCRV Torque update 3",           
		"HondaCRV Torque update 3",           
		"moto_HONDA_CRV_Torque_update3",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.torque.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HONDA_CRV_TORQUE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Torque",                   
		"moto_HONDA_CRV_Torque_update5",                    
		"moto_HONDA_CRV_Torque_update3",                   
		"HondaCRV Torque update 4",                  
		"HondaCRV Torque  update 4",               
		"moto_HONDA_CRV_Torque_update4",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.torque.getItemPrice(4)));
	
	
	//update 5
	public static VirtualGood HONDA_CRV_TORQUE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Torque",                    
		"moto_HONDA_CRV_Torque_update6",                      
		"moto_HONDA_CRV_Torque_update4",                
		"HondaCRV Torque update 5",                    
		"HondaCRV Torque update 5 ",                   
		"moto_HONDA_CRV_Torque_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.torque.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HONDA_CRV_TORQUE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Torque",                   
		null,                      
		"moto_HONDA_CRV_Torque_update5",                   
		"HondaCRV Torque  update 6",                  
		"HondaCRV Torque  update 6",                    
		"moto_HONDA_CRV_Torque_update6",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.torque.getItemPrice(6)));
	
	
	//HONDA CRV accelerFactor/////////////////////
	//update 0
	public static VirtualGood HONDA_CRV_ACCEL_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Accel",                     
		"moto_HONDA_CRV_Accel_update1",             
		null,              
		"HondaCRV Acceleration update 0",        
		"HondaCRV Acceleration update 0",             
		"moto_HONDA_CRV_Accel_update0",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.accelerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HONDA_CRV_ACCEL_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Accel",                    
		"moto_HONDA_CRV_Accel_update2",                     
		"moto_HONDA_CRV_Accel_update0",              
		"HondaCRV Acceleration update 1",          
		"HondaCRV Acceleration update 1",               
		"moto_HONDA_CRV_Accel_update1",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.accelerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HONDA_CRV_ACCEL_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Accel",                     
		"moto_HONDA_CRV_Accel_update3",                      
		"moto_HONDA_CRV_Accel_update1",                    
		"HondaCRV Acceleration update 2",                 
		"HondaCRV Acceleration update 2",         
		"moto_HONDA_CRV_Accel_update2",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.accelerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HONDA_CRV_ACCEL_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Accel",                     
		"moto_HONDA_CRV_Accel_update4",                    
		"moto_HONDA_CRV_Accel_update2",                     
		"HondaCRV Acceleration update 3",           
		"HondaCRV Acceleration update 3",               
		"moto_HONDA_CRV_Accel_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.accelerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HONDA_CRV_ACCEL_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Accel",                    
		"moto_HONDA_CRV_Accel_update5",                     
		"moto_HONDA_CRV_Accel_update3",                     
		"HondaCRV Acceleration update 4",             
		"HondaCRV Acceleration  update 4",                     
		"moto_HONDA_CRV_Accel_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.accelerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HONDA_CRV_ACCEL_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Accel",                    
		"moto_HONDA_CRV_Accel_update6",                    
		"moto_HONDA_CRV_Accel_update4",                
		"HondaCRV Acceleration",                    
		"HondaCRV Acceleration",                    
		"moto_HONDA_CRV_Accel_update5",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.accelerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HONDA_CRV_ACCEL_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Accel",                    
		null,                     
		"moto_HONDA_CRV_Accel_update5",                    
		"HondaCRV Acceleration",                
		"HondaCRV Acceleration",                   
		"moto_HONDA_CRV_Accel_update6",            
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.accelerFactor.getItemPrice(6)));



	///////////////////HONDA CRV BRAKE ///////////////////////////
	//update 0
	public static VirtualGood HONDA_CRV_BRAKE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Brake",            
		"moto_HONDA_CRV_Brake_update1",                 
		null,             
		"HondaCRV Brake update 0",                  
		"HondaCRV Brake update 0",                   
		"moto_HONDA_CRV_Brake_update0",                 
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.brakeFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HONDA_CRV_BRAKE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Brake",                    
		"moto_HONDA_CRV_Brake_update2",                     
		"moto_HONDA_CRV_Brake_update0",              
		"HondaCRV Brake update 1",                    
		"HondaCRV Brake update 1",                   
		"moto_HONDA_CRV_Brake_update1",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.brakeFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HONDA_CRV_BRAKE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Brake",                    
		"moto_HONDA_CRV_Brake_update3",                     
		"moto_HONDA_CRV_Brake_update1",                   
		"HondaCRV Brake update 2",                 
		"HondaCRV Brake update 2",                   
		"moto_HONDA_CRV_Brake_update2",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.brakeFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HONDA_CRV_BRAKE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Brake",                    
		"moto_HONDA_CRV_Brake_update4",                    
		"moto_HONDA_CRV_Brake_update2",                     
		"HondaCRV Brake update 3",                    
		"HondaCRV Brake update 3",                    
		"moto_HONDA_CRV_Brake_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.brakeFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HONDA_CRV_BRAKE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Brake",                   
		"moto_HONDA_CRV_Brake_update5",                    
		"moto_HONDA_CRV_Brake_update3",                    
		"HondaCRV Brake update 4",                     
		"HondaCRV Brake update 4",                    
		"moto_HONDA_CRV_Brake_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.brakeFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HONDA_CRV_BRAKE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Brake",                    
		"moto_HONDA_CRV_Brake_update6",                    
		"moto_HONDA_CRV_Brake_update4",                    
		"HondaCRV Brake update 5",                     
		"HondaCRV Brake update 5",                    
		"moto_HONDA_CRV_Brake_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.brakeFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HONDA_CRV_BRAKE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Brake",                    
		null,                    
		"moto_HONDA_CRV_Brake_update5",                     
		"HondaCRV Brake  update 6",                 
		"HondaCRV Brake  update 6",                
		"moto_HONDA_CRV_Brake_update6",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.brakeFactor.getItemPrice(6)));
	
	///////////////////HONDA CRV STEER ///////////////////////////
	//update 0
	public static VirtualGood HONDA_CRV_STEER_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Steer",                     
		"moto_HONDA_CRV_Steer_update1",                     
		null,                   
		"HondaCRV Steer update 0",                     
		"HondaCRV Steer update 0",                   
		"moto_HONDA_CRV_Steer_update0",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.steerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood HONDA_CRV_STEER_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Steer",                     
		"moto_HONDA_CRV_Steer_update2",                    
		"moto_HONDA_CRV_Steer_update0",         
		"HondaCRV Steer update 1",                     
		"HondaCRV Steer update 1",                    
		"moto_HONDA_CRV_Steer_update1",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.steerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood HONDA_CRV_STEER_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Steer",                    
		"moto_HONDA_CRV_Steer_update3",                    
		"moto_HONDA_CRV_Steer_update1",                   
		"HondaCRV Steer update 2",                  
		"HondaCRV Steer update 2",                    
		"moto_HONDA_CRV_Steer_update2",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.steerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood HONDA_CRV_STEER_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Steer",                    
		"moto_HONDA_CRV_Steer_update4",                     
		"moto_HONDA_CRV_Steer_update2",                    
		"HondaCRV Steer update 3",                      
		"HondaCRV Steer update 3",                      
		"moto_HONDA_CRV_Steer_update3",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.steerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood HONDA_CRV_STEER_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Steer",                    
		"moto_HONDA_CRV_Steer_update5",                    
		"moto_HONDA_CRV_Steer_update3",                     
		"HondaCRV Steer update 4",                     
		"HondaCRV Steer update 4",                     
		"moto_HONDA_CRV_Steer_update4",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.steerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood HONDA_CRV_STEER_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Steer",          
		"moto_HONDA_CRV_Steer_update6",                      
		"moto_HONDA_CRV_Steer_update4",                     
		"HondaCRV Steer update 5",                       
		"HondaCRV Steer update 5",                      
		"moto_HONDA_CRV_Steer_update5",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.steerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood HONDA_CRV_STEER_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_honda_crv_Steer",                    
		null,                   
		"moto_HONDA_CRV_Steer_update5",                     
		"HondaCRV Steer update 6",                  
		"HondaCRV Steer update 6",                   
		"moto_HONDA_CRV_Steer_update6",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.HondaCRV.steerFactor.getItemPrice(6)));
	
	

	//YAMAHA XSM
	public static VirtualGood MOTO_YAMAHA_XSM = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"YAMAHA XSM",                
		"YAMAHA XSM",                   
		YAMAHA_XSM_PRODUCT_ID,                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.Price));
	
	/// <summary>
	/// XSM torque stat good, priced at YamahaXSM.torque.getItemPrice(0), the same value charged for
	/// YAMAHA_XSM_TORQUE_UPDATE0. Its item id is the good id of the XSM torque upgrades.
	/// </summary>
	public static VirtualGood MOTO_YAMAHA_XSM_TORQUE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"YamahaXSM Torque",                
		"YamahaXSM Torque",                   
		YAMAHA_XSM_TORQUE_PRODUCT_ID,            
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.torque.getItemPrice(0)));
	
	/// <summary>
	/// XSM acceleration stat good; index 0 of YamahaXSM.accelerFactor sets its price, and the
	/// YAMAHA_XSM_ACCEL_UPDATE chain refers to its item id.
	/// </summary>
	public static VirtualGood MOTO_YAMAHA_XSM_ACCEL = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"YamahaXSM Acceleration",                
		"YamahaXSM Acceleration",                   
		YAMAHA_XSM_ACCEL_PRODUCT_ID,                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.accelerFactor.getItemPrice(0)));
	
	/// <summary>
	/// XSM brake stat good, priced at YamahaXSM.brakeFactor.getItemPrice(0) and equipped under the
	/// LOCAL model.
	/// </summary>
	public static VirtualGood MOTO_YAMAHA_XSM_BRAKE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"YamahaXSM Brake",                
		"YamahaXSM Brake",                   
		YAMAHA_XSM_BRAKE_PRODUCT_ID,                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.brakeFactor.getItemPrice(0)));
	
	/// <summary>
	/// XSM steering stat good, priced at YamahaXSM.steerFactor.getItemPrice(0); GetGoods lists it
	/// just before YAMAHA_XSM_STEER_UPDATE0 through UPDATE6.
	/// </summary>
	public static VirtualGood MOTO_YAMAHA_XSM_STEER = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"YamahaXSM Steer",                
		"YamahaXSM Steer",                   
		YAMAHA_XSM_STEER_PRODUCT_ID,           
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.steerFactor.getItemPrice(0)));
	
	
	//YAMAHA XSM torque
	//update 0
	public static VirtualGood YAMAHA_XSM_TORQUE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Torque",           
		"moto_YAMAHA_XSM_Torque_update1",      
		null,                
		"YamahaXSM Torque Update 0",           
		"YamahaXSM Torque update 0",           
		"moto_YAMAHA_XSM_Torque_update0",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.torque.getItemPrice(0)));
	
	
	//update 1
	public static VirtualGood YAMAHA_XSM_TORQUE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Torque",            
		"moto_YAMAHA_XSM_Torque_update2",      
		"moto_YAMAHA_XSM_Torque_update0",                
		"YamahaXSM Torque Update 1",           
		"YamahaXSM Torque update 1",           
		"moto_YAMAHA_XSM_Torque_update1",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.torque.getItemPrice(1)));
	
	
	//update 2
	public static VirtualGood YAMAHA_XSM_TORQUE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Torque",            
		"moto_YAMAHA_XSM_Torque_update3",      
		"moto_YAMAHA_XSM_Torque_update1",       
		"YamahaXSM Torque update 2",           
		"YamahaXSM Torque update 2",           
		"moto_YAMAHA_XSM_Torque_update2",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.torque.getItemPrice(2)));
	
	//update 3
	public static VirtualGood YAMAHA_XSM_TORQUE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Torque",            
		"moto_YAMAHA_XSM_Torque_update4",      
		"moto_YAMAHA_XSM_Torque_update2",                
		"YamahaXSM Torque update 3",           
		"YamahaXSM Torque update 3",           
		"moto_YAMAHA_XSM_Torque_update3",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.torque.getItemPrice(3)));
	
	//update 4
	public static VirtualGood YAMAHA_XSM_TORQUE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Torque",                   
		"moto_YAMAHA_XSM_Torque_update5",                    
		"moto_YAMAHA_XSM_Torque_update3",                   
		"YamahaXSM Torque update 4",                  
		"YamahaXSM Torque  update 4",               
		"moto_YAMAHA_XSM_Torque_update4",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.torque.getItemPrice(4)));
	
	
	//update 5
	public static VirtualGood YAMAHA_XSM_TORQUE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Torque",                    
		"moto_YAMAHA_XSM_Torque_update6",                      
		"moto_YAMAHA_XSM_Torque_update4",                
		"YamahaXSM Torque update 5",                    
		"YamahaXSM Torque update 5 ",                   
		"moto_YAMAHA_XSM_Torque_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.torque.getItemPrice(5)));
	
	//update 6
	public static VirtualGood YAMAHA_XSM_TORQUE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Torque",                   
		null,                      
		"moto_YAMAHA_XSM_Torque_update5",                   
		"YamahaXSM Torque  update 6",                  
		"YamahaXSM Torque  update 6",                    
		"moto_YAMAHA_XSM_Torque_update6",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.torque.getItemPrice(6)));
	
	
	//YAMAHA XSM accelerFactor/////////////////////
	//update 0
	public static VirtualGood YAMAHA_XSM_ACCEL_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Accel",                     
		"moto_YAMAHA_XSM_Accel_update1",             
		null,              
		"YamahaXSM Acceleration update 0",        
		"YamahaXSM Acceleration update 0",             
		"moto_YAMAHA_XSM_Accel_update0",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.accelerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood YAMAHA_XSM_ACCEL_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Accel",                    
		"moto_YAMAHA_XSM_Accel_update2",                     
		"moto_YAMAHA_XSM_Accel_update0",              
		"YamahaXSM Acceleration update 1",          
		"YamahaXSM Acceleration update 1",               
		"moto_YAMAHA_XSM_Accel_update1",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.accelerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood YAMAHA_XSM_ACCEL_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Accel",                     
		"moto_YAMAHA_XSM_Accel_update3",                      
		"moto_YAMAHA_XSM_Accel_update1",                    
		"YamahaXSM Acceleration update 2",                 
		"YamahaXSM Acceleration update 2",         
		"moto_YAMAHA_XSM_Accel_update2",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.accelerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood YAMAHA_XSM_ACCEL_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Accel",                     
		"moto_YAMAHA_XSM_Accel_update4",                    
		"moto_YAMAHA_XSM_Accel_update2",                     
		"YamahaXSM Acceleration update 3",           
		"YamahaXSM Acceleration update 3",               
		"moto_YAMAHA_XSM_Accel_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.accelerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood YAMAHA_XSM_ACCEL_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Accel",                    
		"moto_YAMAHA_XSM_Accel_update5",                     
		"moto_YAMAHA_XSM_Accel_update3",                     
		"YamahaXSM Acceleration update 4",             
		"YamahaXSM Acceleration  update 4",                     
		"moto_YAMAHA_XSM_Accel_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.accelerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood YAMAHA_XSM_ACCEL_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Accel",                    
		"moto_YAMAHA_XSM_Accel_update6",                    
		"moto_YAMAHA_XSM_Accel_update4",                
		"YamahaXSM Acceleration",                    
		"YamahaXSM Acceleration",                    
		"moto_YAMAHA_XSM_Accel_update5",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.accelerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood YAMAHA_XSM_ACCEL_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Accel",                    
		null,                     
		"moto_YAMAHA_XSM_Accel_update5",                    
		"YamahaXSM Acceleration",                
		"YamahaXSM Acceleration",                   
		"moto_YAMAHA_XSM_Accel_update6",            
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.accelerFactor.getItemPrice(6)));



	///////////////////YAMAHA XSM BRAKE ///////////////////////////
	//update 0
	public static VirtualGood YAMAHA_XSM_BRAKE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Brake",            
		"moto_YAMAHA_XSM_Brake_update1",                 
		null,             
		"YamahaXSM Brake update 0",                  
		"YamahaXSM Brake update 0",                   
		"moto_YAMAHA_XSM_Brake_update0",                 
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.brakeFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood YAMAHA_XSM_BRAKE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Brake",                    
		"moto_YAMAHA_XSM_Brake_update2",                     
		"moto_YAMAHA_XSM_Brake_update0",              
		"YamahaXSM Brake update 1",                    
		"YamahaXSM Brake update 1",                   
		"moto_YAMAHA_XSM_Brake_update1",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.brakeFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood YAMAHA_XSM_BRAKE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Brake",                    
		"moto_YAMAHA_XSM_Brake_update3",                     
		"moto_YAMAHA_XSM_Brake_update1",                   
		"YamahaXSM Brake update 2",                 
		"YamahaXSM Brake update 2",                   
		"moto_YAMAHA_XSM_Brake_update2",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.brakeFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood YAMAHA_XSM_BRAKE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Brake",                    
		"moto_YAMAHA_XSM_Brake_update4",                    
		"moto_YAMAHA_XSM_Brake_update2",                     
		"YamahaXSM Brake update 3",                    
		"YamahaXSM Brake update 3",                    
		"moto_YAMAHA_XSM_Brake_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.brakeFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood YAMAHA_XSM_BRAKE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Brake",                   
		"moto_YAMAHA_XSM_Brake_update5",                    
		"moto_YAMAHA_XSM_Brake_update3",                    
		"YamahaXSM Brake update 4",                     
		"YamahaXSM Brake update 4",                    
		"moto_YAMAHA_XSM_Brake_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.brakeFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood YAMAHA_XSM_BRAKE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Brake",                    
		"moto_YAMAHA_XSM_Brake_update6",                    
		"moto_YAMAHA_XSM_Brake_update4",                    
		"YamahaXSM Brake update 5",                     
		"YamahaXSM Brake update 5",                    
		"moto_YAMAHA_XSM_Brake_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.brakeFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood YAMAHA_XSM_BRAKE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Brake",                    
		null,                    
		"moto_YAMAHA_XSM_Brake_update5",                     
		"YamahaXSM Brake  update 6",                 
		"YamahaXSM Brake  update 6",                
		"moto_YAMAHA_XSM_Brake_update6",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.brakeFactor.getItemPrice(6)));
	
	///////////////////YAMAHA XSM STEER ///////////////////////////
	//update 0
	public static VirtualGood YAMAHA_XSM_STEER_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Steer",                     
		"moto_YAMAHA_XSM_Steer_update1",                     
		null,                   
		"YamahaXSM Steer update 0",                     
		"YamahaXSM Steer update 0",                   
		"moto_YAMAHA_XSM_Steer_update0",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.steerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood YAMAHA_XSM_STEER_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Steer",                     
		"moto_YAMAHA_XSM_Steer_update2",                    
		"moto_YAMAHA_XSM_Steer_update0",         
		"YamahaXSM Steer update 1",                     
		"YamahaXSM Steer update 1",                    
		"moto_YAMAHA_XSM_Steer_update1",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.steerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood YAMAHA_XSM_STEER_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Steer",                    
		"moto_YAMAHA_XSM_Steer_update3",                    
		"moto_YAMAHA_XSM_Steer_update1",                   
		"YamahaXSM Steer update 2",                  
		"YamahaXSM Steer update 2",                    
		"moto_YAMAHA_XSM_Steer_update2",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.steerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood YAMAHA_XSM_STEER_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Steer",                    
		"moto_YAMAHA_XSM_Steer_update4",                     
		"moto_YAMAHA_XSM_Steer_update2",                    
		"YamahaXSM Steer update 3",                      
		"YamahaXSM Steer update 3",                      
		"moto_YAMAHA_XSM_Steer_update3",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.steerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood YAMAHA_XSM_STEER_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Steer",                    
		"moto_YAMAHA_XSM_Steer_update5",                    
		"moto_YAMAHA_XSM_Steer_update3",                     
		"YamahaXSM Steer update 4",                     
		"YamahaXSM Steer update 4",                     
		"moto_YAMAHA_XSM_Steer_update4",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.steerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood YAMAHA_XSM_STEER_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Steer",          
		"moto_YAMAHA_XSM_Steer_update6",                      
		"moto_YAMAHA_XSM_Steer_update4",                     
		"YamahaXSM Steer update 5",                       
		"YamahaXSM Steer update 5",                      
		"moto_YAMAHA_XSM_Steer_update5",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.steerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood YAMAHA_XSM_STEER_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_yamaha_xsm_Steer",                    
		null,                   
		"moto_YAMAHA_XSM_Steer_update5",                     
		"YamahaXSM Steer update 6",                  
		"YamahaXSM Steer update 6",                   
		"moto_YAMAHA_XSM_Steer_update6",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.YamahaXSM.steerFactor.getItemPrice(6)));



	
	//KAWASAKI XZ7RR
	public static VirtualGood MOTO_KAWASAKI_XZ7RR = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Kawasaki XZ7RR",                
		"Kawasaki XZ7RR",                   
		KAWASAKI_XZ7RR_PRODUCT_ID,                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.Price));
	
	/// <summary>
	/// Torque stat good for the bike whose ids use XZ7RR, with prices drawn from
	/// LevelLoadManager.Instance.Kawasaki_SZ7RR. It costs torque.getItemPrice(0), the same as
	/// KAWASAKI_XZ7RR_TORQUE_UPDATE0.
	/// </summary>
	public static VirtualGood MOTO_KAWASAKI_XZ7RR_TORQUE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Kawasaki_SZ7RR Torque",                
		"Kawasaki_SZ7RR Torque",                   
		KAWASAKI_XZ7RR_TORQUE_PRODUCT_ID,            
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.torque.getItemPrice(0)));
	
	/// <summary>
	/// Acceleration stat good for the same bike, priced at
	/// Kawasaki_SZ7RR.accelerFactor.getItemPrice(0); its item id is the good id of the
	/// KAWASAKI_XZ7RR_ACCEL_UPDATE chain.
	/// </summary>
	public static VirtualGood MOTO_KAWASAKI_XZ7RR_ACCEL = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Kawasaki_SZ7RR Acceleration",                
		"Kawasaki_SZ7RR Acceleration",                   
		KAWASAKI_XZ7RR_ACCEL_PRODUCT_ID,                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.accelerFactor.getItemPrice(0)));
	
	/// <summary>
	/// Brake stat good for the same bike, priced at Kawasaki_SZ7RR.brakeFactor.getItemPrice(0) and
	/// read once when the class's static fields initialize.
	/// </summary>
	public static VirtualGood MOTO_KAWASAKI_XZ7RR_BRAKE = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Kawasaki_SZ7RR Brake",                
		"Kawasaki_SZ7RR Brake",                   
		KAWASAKI_XZ7RR_BRAKE_PRODUCT_ID,                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.brakeFactor.getItemPrice(0)));
	
	/// <summary>
	/// Steering stat good for the same bike, priced at Kawasaki_SZ7RR.steerFactor.getItemPrice(0),
	/// the last stat good declared and the last to initialize.
	/// </summary>
	public static VirtualGood MOTO_KAWASAKI_XZ7RR_STEER = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL, 
		"Kawasaki_SZ7RR Steer",                
		"Kawasaki_SZ7RR Steer",                   
		KAWASAKI_XZ7RR_STEER_PRODUCT_ID,           
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.steerFactor.getItemPrice(0)));
	
	
	
	
	//KAWASAKI_SZ7RR torque
	
	//update 0
	public static VirtualGood KAWASAKI_XZ7RR_TORQUE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque",           
		"moto_KAWASAKI_XZ7RR_Torque_update1",      
		null,                
		"Kawasaki_SZ7RR Torque Update 0",           
		"Kawasaki_SZ7RR Torque update 0",           
		"moto_KAWASAKI_XZ7RR_Torque_update0",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.torque.getItemPrice(0)));
	
	
	//update 1
	public static VirtualGood KAWASAKI_XZ7RR_TORQUE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque",            
		"moto_KAWASAKI_XZ7RR_Torque_update2",      
		"moto_KAWASAKI_XZ7RR_Torque_update0",                
		"Kawasaki_SZ7RR Torque Update 1",           
		"Kawasaki_SZ7RR Torque update 1",           
		"moto_KAWASAKI_XZ7RR_Torque_update1",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.torque.getItemPrice(1)));
	
	
	//update 2
	public static VirtualGood KAWASAKI_XZ7RR_TORQUE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque",            
		"moto_KAWASAKI_XZ7RR_Torque_update3",      
		"moto_KAWASAKI_XZ7RR_Torque_update1",       
		"Kawasaki_SZ7RR Torque update 2",           
		"Kawasaki_SZ7RR Torque update 2",           
		"moto_KAWASAKI_XZ7RR_Torque_update2",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.torque.getItemPrice(2)));
	
	//update 3
	public static VirtualGood KAWASAKI_XZ7RR_TORQUE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque",            
		"moto_KAWASAKI_XZ7RR_Torque_update4",      
		"moto_KAWASAKI_XZ7RR_Torque_update2",                
		"Kawasaki_SZ7RR Torque update 3",           
		"Kawasaki_SZ7RR Torque update 3",           
		"moto_KAWASAKI_XZ7RR_Torque_update3",      
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.torque.getItemPrice(3)));
	
	//update 4
	public static VirtualGood KAWASAKI_XZ7RR_TORQUE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque",                   
		"moto_KAWASAKI_XZ7RR_Torque_update5",                    
		"moto_KAWASAKI_XZ7RR_Torque_update3",                   
		"Kawasaki_SZ7RR Torque update 4",                  
		"Kawasaki_SZ7RR Torque  update 4",               
		"moto_KAWASAKI_XZ7RR_Torque_update4",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.torque.getItemPrice(4)));
	
	
	//update 5
	public static VirtualGood KAWASAKI_XZ7RR_TORQUE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque",                    
		"moto_KAWASAKI_XZ7RR_Torque_update6",                      
		"moto_KAWASAKI_XZ7RR_Torque_update4",                
		"Kawasaki_SZ7RR Torque update 5",                    
		"Kawasaki_SZ7RR Torque update 5 ",                   
		"moto_KAWASAKI_XZ7RR_Torque_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.torque.getItemPrice(5)));
	
	//update 6
	public static VirtualGood KAWASAKI_XZ7RR_TORQUE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque",                   
		null,                      
		"moto_KAWASAKI_XZ7RR_Torque_update5",                   
		"Kawasaki_SZ7RR Torque  update 6",                  
		"Kawasaki_SZ7RR Torque  update 6",                    
		"moto_KAWASAKI_XZ7RR_Torque_update6",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.torque.getItemPrice(6)));
	
	
	//Kawasaki_SZ7RR accelerFactor/////////////////////
	//update 0
	public static VirtualGood KAWASAKI_XZ7RR_ACCEL_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel",                     
		"moto_KAWASAKI_XZ7RR_Accel_update1",             
		null,              
		"Kawasaki_SZ7RR Acceleration update 0",        
		"Kawasaki_SZ7RR Acceleration update 0",             
		"moto_KAWASAKI_XZ7RR_Accel_update0",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.accelerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood KAWASAKI_XZ7RR_ACCEL_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel",                    
		"moto_KAWASAKI_XZ7RR_Accel_update2",                     
		"moto_KAWASAKI_XZ7RR_Accel_update0",              
		"Kawasaki_SZ7RR Acceleration update 1",          
		"Kawasaki_SZ7RR Acceleration update 1",               
		"moto_KAWASAKI_XZ7RR_Accel_update1",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.accelerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood KAWASAKI_XZ7RR_ACCEL_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel",                     
		"moto_KAWASAKI_XZ7RR_Accel_update3",                      
		"moto_KAWASAKI_XZ7RR_Accel_update1",                    
		"Kawasaki_SZ7RR Acceleration update 2",                 
		"Kawasaki_SZ7RR Acceleration update 2",         
		"moto_KAWASAKI_XZ7RR_Accel_update2",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.accelerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood KAWASAKI_XZ7RR_ACCEL_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel",                     
		"moto_KAWASAKI_XZ7RR_Accel_update4",                    
		"moto_KAWASAKI_XZ7RR_Accel_update2",                     
		"Kawasaki_SZ7RR Acceleration update 3",           
		"Kawasaki_SZ7RR Acceleration update 3",               
		"moto_KAWASAKI_XZ7RR_Accel_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.accelerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood KAWASAKI_XZ7RR_ACCEL_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel",                    
		"moto_KAWASAKI_XZ7RR_Accel_update5",                     
		"moto_KAWASAKI_XZ7RR_Accel_update3",                     
		"Kawasaki_SZ7RR Acceleration update 4",             
		"Kawasaki_SZ7RR Acceleration  update 4",                     
		"moto_KAWASAKI_XZ7RR_Accel_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.accelerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood KAWASAKI_XZ7RR_ACCEL_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel",                    
		"moto_KAWASAKI_XZ7RR_Accel_update6",                    
		"moto_KAWASAKI_XZ7RR_Accel_update4",                
		"Kawasaki_SZ7RR Acceleration",                    
		"Kawasaki_SZ7RR Acceleration",                    
		"moto_KAWASAKI_XZ7RR_Accel_update5",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.accelerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood KAWASAKI_XZ7RR_ACCEL_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel",                    
		null,                     
		"moto_KAWASAKI_XZ7RR_Accel_update5",                    
		"Kawasaki_SZ7RR Acceleration",                
		"Kawasaki_SZ7RR Acceleration",                   
		"moto_KAWASAKI_XZ7RR_Accel_update6",            
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.accelerFactor.getItemPrice(6)));



	///////////////////HKawasaki_SZ7RR BRAKE ///////////////////////////
	//update 0
	public static VirtualGood KAWASAKI_XZ7RR_BRAKE_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake",            
		"moto_KAWASAKI_XZ7RR_Brake_update1",                 
		null,             
		"Kawasaki_SZ7RR Brake update 0",                  
		"Kawasaki_SZ7RR Brake update 0",                   
		"moto_KAWASAKI_XZ7RR_Brake_update0",                 
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.brakeFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood KAWASAKI_XZ7RR_BRAKE_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake",                    
		"moto_KAWASAKI_XZ7RR_Brake_update2",                     
		"moto_KAWASAKI_XZ7RR_Brake_update0",              
		"Kawasaki_SZ7RR Brake update 1",                    
		"Kawasaki_SZ7RR Brake update 1",                   
		"moto_KAWASAKI_XZ7RR_Brake_update1",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.brakeFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood KAWASAKI_XZ7RR_BRAKE_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake",                    
		"moto_KAWASAKI_XZ7RR_Brake_update3",                     
		"moto_KAWASAKI_XZ7RR_Brake_update1",                   
		"Kawasaki_SZ7RR Brake update 2",                 
		"Kawasaki_SZ7RR Brake update 2",                   
		"moto_KAWASAKI_XZ7RR_Brake_update2",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.brakeFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood KAWASAKI_XZ7RR_BRAKE_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake",                    
		"moto_KAWASAKI_XZ7RR_Brake_update4",                    
		"moto_KAWASAKI_XZ7RR_Brake_update2",                     
		"Kawasaki_SZ7RR Brake update 3",                    
		"Kawasaki_SZ7RR Brake update 3",                    
		"moto_KAWASAKI_XZ7RR_Brake_update3",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.brakeFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood KAWASAKI_XZ7RR_BRAKE_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake",                   
		"moto_KAWASAKI_XZ7RR_Brake_update5",                    
		"moto_KAWASAKI_XZ7RR_Brake_update3",                    
		"Kawasaki_SZ7RR Brake update 4",                     
		"Kawasaki_SZ7RR Brake update 4",                    
		"moto_KAWASAKI_XZ7RR_Brake_update4",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.brakeFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood KAWASAKI_XZ7RR_BRAKE_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake",                    
		"moto_KAWASAKI_XZ7RR_Brake_update6",                    
		"moto_KAWASAKI_XZ7RR_Brake_update4",                    
		"Kawasaki_SZ7RR Brake update 5",                     
		"Kawasaki_SZ7RR Brake update 5",                    
		"moto_KAWASAKI_XZ7RR_Brake_update5",                    
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.brakeFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood KAWASAKI_XZ7RR_BRAKE_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake",                    
		null,                    
		"moto_KAWASAKI_XZ7RR_Brake_update5",                     
		"Kawasaki_SZ7RR Brake  update 6",                 
		"Kawasaki_SZ7RR Brake  update 6",                
		"moto_KAWASAKI_XZ7RR_Brake_update6",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.brakeFactor.getItemPrice(6)));
	
	///////////////////Kawasaki_SZ7RR STEER ///////////////////////////
	//update 0
	public static VirtualGood KAWASAKI_XZ7RR_STEER_UPDATE0 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer",                     
		"moto_KAWASAKI_XZ7RR_Steer_update1",                     
		null,                   
		"Kawasaki_SZ7RR Steer update 0",                     
		"Kawasaki_SZ7RR Steer update 0",                   
		"moto_KAWASAKI_XZ7RR_Steer_update0",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.steerFactor.getItemPrice(0)));
	
	//update 1
	public static VirtualGood KAWASAKI_XZ7RR_STEER_UPDATE1 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer",                     
		"moto_KAWASAKI_XZ7RR_Steer_update2",                    
		"moto_KAWASAKI_XZ7RR_Steer_update0",         
		"Kawasaki_SZ7RR Steer update 1",                     
		"Kawasaki_SZ7RR Steer update 1",                    
		"moto_KAWASAKI_XZ7RR_Steer_update1",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.steerFactor.getItemPrice(1)));
	
	//update 2
	public static VirtualGood KAWASAKI_XZ7RR_STEER_UPDATE2 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer",                    
		"moto_KAWASAKI_XZ7RR_Steer_update3",                    
		"moto_KAWASAKI_XZ7RR_Steer_update1",                   
		"Kawasaki_SZ7RR Steer update 2",                  
		"Kawasaki_SZ7RR Steer update 2",                    
		"moto_KAWASAKI_XZ7RR_Steer_update2",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.steerFactor.getItemPrice(2)));
	
	//update 3
	public static VirtualGood KAWASAKI_XZ7RR_STEER_UPDATE3 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer",                    
		"moto_KAWASAKI_XZ7RR_Steer_update4",                     
		"moto_KAWASAKI_XZ7RR_Steer_update2",                    
		"Kawasaki_SZ7RR Steer update 3",                      
		"Kawasaki_SZ7RR Steer update 3",                      
		"moto_KAWASAKI_XZ7RR_Steer_update3",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.steerFactor.getItemPrice(3)));
	
	//update 4
	public static VirtualGood KAWASAKI_XZ7RR_STEER_UPDATE4 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer",                    
		"moto_KAWASAKI_XZ7RR_Steer_update5",                    
		"moto_KAWASAKI_XZ7RR_Steer_update3",                     
		"Kawasaki_SZ7RR Steer update 4",                     
		"Kawasaki_SZ7RR Steer update 4",                     
		"moto_KAWASAKI_XZ7RR_Steer_update4",                  
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.steerFactor.getItemPrice(4)));
	
	//update 5
	public static VirtualGood KAWASAKI_XZ7RR_STEER_UPDATE5 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer",          
		"moto_KAWASAKI_XZ7RR_Steer_update6",                      
		"moto_KAWASAKI_XZ7RR_Steer_update4",                     
		"Kawasaki_SZ7RR Steer update 5",                       
		"Kawasaki_SZ7RR Steer update 5",                      
		"moto_KAWASAKI_XZ7RR_Steer_update5",                     
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.steerFactor.getItemPrice(5)));
	
	//update 6
	public static VirtualGood KAWASAKI_XZ7RR_STEER_UPDATE6 = new UpgradeVG(
		"com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer",                    
		null,                   
		"moto_KAWASAKI_XZ7RR_Steer_update5",                     
		"Kawasaki_SZ7RR Steer update 6",                  
		"Kawasaki_SZ7RR Steer update 6",                   
		"moto_KAWASAKI_XZ7RR_Steer_update6",                   
		new PurchaseWithVirtualItem(RALLARIA_CURRENCY_ITEM_ID, LevelLoadManager.Instance.Kawasaki_SZ7RR.steerFactor.getItemPrice(6)));
	
	
	
	
	
	/// <summary>
	/// The IStoreAssets contract asks for an asset version. This class reports 0 no matter which
	/// items or prices are declared.
	/// </summary>
	public int GetVersion() {
		return 0;
	}
	
	/// <summary>
	/// Gets the currencies.
	/// </summary>
	/// <returns>The currencies.</returns>
	public VirtualCurrency[] GetCurrencies() {
		// Returns the single currency. Its item id, currency_rallaria, is the one every pack
		// credits and every virtual-item price debits, so adding a second currency would also mean
		// pointing packs and prices at it.
		return new VirtualCurrency[]{GOLD_CURRENCY};
	}
	
	/// <summary>
	/// Gets the goods. 
	/// </summary>
	/// <returns>The goods.</returns>
	public VirtualGood[] GetGoods() {
		

		// Returns all 167 goods declared in the class. The list holds NITRO, NO_ADS_LTVG and the
		// five bikes (7 goods), then, for each of the five bikes, four stat goods each followed by
		// their seven upgrades (5 × 4 × 8 = 160). Each stat good comes before the upgrades that
		// name it, and a good left out of this array is not handed to Soomla, even though its
		// static field still exists.
		return new VirtualGood[] {NITRO,NO_ADS_LTVG,
			//HARLEY
			MOTO_HARLEY, 
			MOTO_YAMAHA_XSM, 
			MOTO_HONDA_CBR, 
			MOTO_HONDA_CRV,
			MOTO_KAWASAKI_XZ7RR,
			
			//torque
			MOTO_HARLEY_TORQUE,
			HARLEY_TORQUE_UPDATE0,
			HARLEY_TORQUE_UPDATE1,
			HARLEY_TORQUE_UPDATE2,
			HARLEY_TORQUE_UPDATE3,
			HARLEY_TORQUE_UPDATE4,
			HARLEY_TORQUE_UPDATE5,
			HARLEY_TORQUE_UPDATE6,
			//accelerFactor
			MOTO_HARLEY_ACCEL,
			HARLEY_ACCEL_UPDATE0,
			HARLEY_ACCEL_UPDATE1,
			HARLEY_ACCEL_UPDATE2,
			HARLEY_ACCEL_UPDATE3,
			HARLEY_ACCEL_UPDATE4,
			HARLEY_ACCEL_UPDATE5,
			HARLEY_ACCEL_UPDATE6,
			//steerFactor
			MOTO_HARLEY_STEER,
			HARLEY_STEER_UPDATE0,
			HARLEY_STEER_UPDATE1,
			HARLEY_STEER_UPDATE2,
			HARLEY_STEER_UPDATE3,
			HARLEY_STEER_UPDATE4,
			HARLEY_STEER_UPDATE5,
			HARLEY_STEER_UPDATE6,
			//brakeFactor
			MOTO_HARLEY_BRAKE,
			HARLEY_BRAKE_UPDATE0,
			HARLEY_BRAKE_UPDATE1,
			HARLEY_BRAKE_UPDATE2,
			HARLEY_BRAKE_UPDATE3,
			HARLEY_BRAKE_UPDATE4,
			HARLEY_BRAKE_UPDATE5,
			HARLEY_BRAKE_UPDATE6,













			//HONDA_CBR Torque
			MOTO_HONDA_CBR_TORQUE,
			HONDA_CBR_TORQUE_UPDATE0,
			HONDA_CBR_TORQUE_UPDATE1,
			HONDA_CBR_TORQUE_UPDATE2,
			HONDA_CBR_TORQUE_UPDATE3,
			HONDA_CBR_TORQUE_UPDATE4,
			HONDA_CBR_TORQUE_UPDATE5,
			HONDA_CBR_TORQUE_UPDATE6,
			//accelerFactor
			MOTO_HONDA_CBR_ACCEL,
			HONDA_CBR_ACCEL_UPDATE0,
			HONDA_CBR_ACCEL_UPDATE1,
			HONDA_CBR_ACCEL_UPDATE2,
			HONDA_CBR_ACCEL_UPDATE3,
			HONDA_CBR_ACCEL_UPDATE4,
			HONDA_CBR_ACCEL_UPDATE5,
			HONDA_CBR_ACCEL_UPDATE6,
			//steerFactor
			MOTO_HONDA_CBR_STEER,
			HONDA_CBR_STEER_UPDATE0,
			HONDA_CBR_STEER_UPDATE1,
			HONDA_CBR_STEER_UPDATE2,
			HONDA_CBR_STEER_UPDATE3,
			HONDA_CBR_STEER_UPDATE4,
			HONDA_CBR_STEER_UPDATE5,
			HONDA_CBR_STEER_UPDATE6,
			//brakeFactor
			MOTO_HONDA_CBR_BRAKE,
			HONDA_CBR_BRAKE_UPDATE0,
			HONDA_CBR_BRAKE_UPDATE1,
			HONDA_CBR_BRAKE_UPDATE2,
			HONDA_CBR_BRAKE_UPDATE3,
			HONDA_CBR_BRAKE_UPDATE4,
			HONDA_CBR_BRAKE_UPDATE5,
			HONDA_CBR_BRAKE_UPDATE6,



			
			//HONDA_CRV Torque
			MOTO_HONDA_CRV_TORQUE,
			HONDA_CRV_TORQUE_UPDATE0,
			HONDA_CRV_TORQUE_UPDATE1,
			HONDA_CRV_TORQUE_UPDATE2,
			HONDA_CRV_TORQUE_UPDATE3,
			HONDA_CRV_TORQUE_UPDATE4,
			HONDA_CRV_TORQUE_UPDATE5,
			HONDA_CRV_TORQUE_UPDATE6,
			//accelerFactor
			MOTO_HONDA_CRV_ACCEL,
			HONDA_CRV_ACCEL_UPDATE0,
			HONDA_CRV_ACCEL_UPDATE1,
			HONDA_CRV_ACCEL_UPDATE2,
			HONDA_CRV_ACCEL_UPDATE3,
			HONDA_CRV_ACCEL_UPDATE4,
			HONDA_CRV_ACCEL_UPDATE5,
			HONDA_CRV_ACCEL_UPDATE6,
			//steerFactor
			MOTO_HONDA_CRV_STEER,
			HONDA_CRV_STEER_UPDATE0,
			HONDA_CRV_STEER_UPDATE1,
			HONDA_CRV_STEER_UPDATE2,
			HONDA_CRV_STEER_UPDATE3,
			HONDA_CRV_STEER_UPDATE4,
			HONDA_CRV_STEER_UPDATE5,
			HONDA_CRV_STEER_UPDATE6,
			//brakeFactor
			MOTO_HONDA_CRV_BRAKE,
			HONDA_CRV_BRAKE_UPDATE0,
			HONDA_CRV_BRAKE_UPDATE1,
			HONDA_CRV_BRAKE_UPDATE2,
			HONDA_CRV_BRAKE_UPDATE3,
			HONDA_CRV_BRAKE_UPDATE4,
			HONDA_CRV_BRAKE_UPDATE5,
			HONDA_CRV_BRAKE_UPDATE6,

			//YAMAHA_XSM Torque
			MOTO_YAMAHA_XSM_TORQUE,
			YAMAHA_XSM_TORQUE_UPDATE0,
			YAMAHA_XSM_TORQUE_UPDATE1,
			YAMAHA_XSM_TORQUE_UPDATE2,
			YAMAHA_XSM_TORQUE_UPDATE3,
			YAMAHA_XSM_TORQUE_UPDATE4,
			YAMAHA_XSM_TORQUE_UPDATE5,
			YAMAHA_XSM_TORQUE_UPDATE6,
			//accelerFactor
			MOTO_YAMAHA_XSM_ACCEL,
			YAMAHA_XSM_ACCEL_UPDATE0,
			YAMAHA_XSM_ACCEL_UPDATE1,
			YAMAHA_XSM_ACCEL_UPDATE2,
			YAMAHA_XSM_ACCEL_UPDATE3,
			YAMAHA_XSM_ACCEL_UPDATE4,
			YAMAHA_XSM_ACCEL_UPDATE5,
			YAMAHA_XSM_ACCEL_UPDATE6,
			//steerFactor
			MOTO_YAMAHA_XSM_STEER,
			YAMAHA_XSM_STEER_UPDATE0,
			YAMAHA_XSM_STEER_UPDATE1,
			YAMAHA_XSM_STEER_UPDATE2,
			YAMAHA_XSM_STEER_UPDATE3,
			YAMAHA_XSM_STEER_UPDATE4,
			YAMAHA_XSM_STEER_UPDATE5,
			YAMAHA_XSM_STEER_UPDATE6,
			//brakeFactor
			MOTO_YAMAHA_XSM_BRAKE,
			YAMAHA_XSM_BRAKE_UPDATE0,
			YAMAHA_XSM_BRAKE_UPDATE1,
			YAMAHA_XSM_BRAKE_UPDATE2,
			YAMAHA_XSM_BRAKE_UPDATE3,
			YAMAHA_XSM_BRAKE_UPDATE4,
			YAMAHA_XSM_BRAKE_UPDATE5,
			YAMAHA_XSM_BRAKE_UPDATE6,


			//KAWASAKI_SZ7RR Torque
			MOTO_KAWASAKI_XZ7RR_TORQUE,
			KAWASAKI_XZ7RR_TORQUE_UPDATE0,
			KAWASAKI_XZ7RR_TORQUE_UPDATE1,
			KAWASAKI_XZ7RR_TORQUE_UPDATE2,
			KAWASAKI_XZ7RR_TORQUE_UPDATE3,
			KAWASAKI_XZ7RR_TORQUE_UPDATE4,
			KAWASAKI_XZ7RR_TORQUE_UPDATE5,
			KAWASAKI_XZ7RR_TORQUE_UPDATE6,
			//accelerFactor
			MOTO_KAWASAKI_XZ7RR_ACCEL,
			KAWASAKI_XZ7RR_ACCEL_UPDATE0,
			KAWASAKI_XZ7RR_ACCEL_UPDATE1,
			KAWASAKI_XZ7RR_ACCEL_UPDATE2,
			KAWASAKI_XZ7RR_ACCEL_UPDATE3,
			KAWASAKI_XZ7RR_ACCEL_UPDATE4,
			KAWASAKI_XZ7RR_ACCEL_UPDATE5,
			KAWASAKI_XZ7RR_ACCEL_UPDATE6,
			//steerFactor
			MOTO_KAWASAKI_XZ7RR_STEER,
			KAWASAKI_XZ7RR_STEER_UPDATE0,
			KAWASAKI_XZ7RR_STEER_UPDATE1,
			KAWASAKI_XZ7RR_STEER_UPDATE2,
			KAWASAKI_XZ7RR_STEER_UPDATE3,
			KAWASAKI_XZ7RR_STEER_UPDATE4,
			KAWASAKI_XZ7RR_STEER_UPDATE5,
			KAWASAKI_XZ7RR_STEER_UPDATE6,
			//brakeFactor
			MOTO_KAWASAKI_XZ7RR_BRAKE,
			KAWASAKI_XZ7RR_BRAKE_UPDATE0,
			KAWASAKI_XZ7RR_BRAKE_UPDATE1,
			KAWASAKI_XZ7RR_BRAKE_UPDATE2,
			KAWASAKI_XZ7RR_BRAKE_UPDATE3,
			KAWASAKI_XZ7RR_BRAKE_UPDATE4,
			KAWASAKI_XZ7RR_BRAKE_UPDATE5,
			KAWASAKI_XZ7RR_BRAKE_UPDATE6};
	}
	
	/// <summary>
	/// Gets the currency packs. 
	/// Note: every pack should contain only one currency.
	/// </summary>
	/// <returns>The currency packs.</returns>
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		// Returns the four packs. All four credit currency_rallaria, which keeps to the
		// one-currency-per-pack note above.
		return new VirtualCurrencyPack[] { 
			PACK_10000, PACK_60000, PACK_150000, PACK_2000000
		};
	}
	
	/// <summary>
	/// Gets the categories.
	/// </summary>
	/// <returns>The categories.</returns>
	public VirtualCategory[] GetCategories() {
		// Returns only GENERAL_CATEGORY, whose good list is empty.
		return new VirtualCategory[]{GENERAL_CATEGORY};
	}
	
}
