/*
 * Holds one bike's shop and tuning data as XML-serializable fields, plus four upgrade tables that
 * each keep per-level prices and values as comma-separated strings. BikeItem turns those strings
 * into cached arrays on demand and reads the entry for its current level, which NextLevel advances
 * up to a cap. BikeInfo.Append copies catalogue data from another instance, field by field and
 * then into each upgrade table. It leaves the receiver's purchase state, model, material choices
 * and upgrade levels in place.
 */
using UnityEngine;
using System.Xml.Serialization;

[XmlRootAttribute("CarInfo")]
public class BikeInfo {
	public BikeInfo()
	{
		// Creating the four tables here means Append and the level reads find objects even when
		// the XML omits those elements.
		steerFactor = new SteerFactor ();
		accelerFactor = new AccelerFactor ();
		torque = new Torque ();
		brakeFactor = new BrakeFactor ();
	}
	[XmlElementAttribute("BikeIndex")]
	public int BikeIndex;

	[XmlElementAttribute("BikeName")]
	public string BikeName = "Honda CBR 7200";

	[XmlElementAttribute("Bought")]
	public bool Bought;

	[XmlElementAttribute("Price")]
	public int Price = 2000;

	[XmlElementAttribute("MotoModel")]
	public MotoModel  Model;

	[XmlElementAttribute("BodyMatIndex")]
	public int BodyMatIndex;

	[XmlElementAttribute("BikerMatIndex")]
	public int BikerMatIndex;

	[XmlElementAttribute("BodyColorPrice")]
	public int BodyColorPrice = 2000;

	[XmlElementAttribute("BikerColorPrice")]
	public int BikerColorPrice = 2000;

	[XmlElementAttribute("shiftDownRPM")]
	public float shiftDownRPM = 1500;

	[XmlElementAttribute("shiftUpRPM")]
	public float shiftUpRPM = 2500;

	[XmlElementAttribute("BrakeTorque")]
	public float BrakeTorque = 2000;

	[XmlElementAttribute("MaxSpeed")]
	public float MaxSpeed = 200f;

	[XmlElementAttribute("MaxSteerAngle")]
	public float MaxSteerAngle = 40f;

	[XmlElementAttribute("Torque")]
	public Torque torque;

	[XmlElementAttribute("SteerFactor")]
	public SteerFactor steerFactor;

	[XmlElementAttribute("AccelerFactor")]
	public AccelerFactor accelerFactor;

	[XmlElementAttribute("BrakeFactor")]
	public BrakeFactor brakeFactor;

	/// <summary>
	/// Overwrites identity, prices and tuning from rs. Bought, Model, BodyMatIndex and
	/// BikerMatIndex are not copied, so a merge keeps what this instance already had for them.
	/// </summary>
	public void Append(BikeInfo rs)
	{
		this.BikeIndex = rs.BikeIndex;
		this.BikeName = rs.BikeName;
		this.Price = rs.Price;
		this.BodyColorPrice = rs.BodyColorPrice;
		this.BikerColorPrice = rs.BikerColorPrice;
		this.shiftDownRPM = rs.shiftDownRPM;
		this.shiftUpRPM = rs.shiftUpRPM;
		this.BrakeTorque = rs.BrakeTorque;
		this.MaxSpeed = rs.MaxSpeed;
		this.MaxSteerAngle = rs.MaxSteerAngle;
		
		// The nested Append copies only each table's name and strings, so the upgrade levels
		// already reached survive the merge.
		this.torque.Append (rs.torque);
		this.steerFactor.Append (rs.steerFactor);
		this.accelerFactor.Append (rs.accelerFactor);
		this.brakeFactor.Append (rs.brakeFactor);
	}
}
[XmlRootAttribute("maxSteerAngle")]
public class SteerFactor:BikeItem{
	public SteerFactor(){
	}
}

[XmlRootAttribute("acceler")]
public class AccelerFactor:BikeItem{
	public AccelerFactor(){
	}
}

[XmlRootAttribute("torque")]
public class Torque:BikeItem{
	public Torque(){
	}
}
[XmlRootAttribute("brake")]
public class BrakeFactor:BikeItem{
	public BrakeFactor(){
	}
}

[XmlRootAttribute("BikeItem")]
public class BikeItem
{

	[XmlElementAttribute("ItemName")]
	public string Name = "Engine 1";

	[XmlElementAttribute("ItemcurrentLevel")]
	public int currentLevel;
	
	[XmlElementAttribute("ItemPrice")]
	public string strPriceValue;
	
	[XmlElementAttribute("itemValue")]
	public string strItemValue;
	
	/// <summary>
	/// Parsed caches of the two strings. They are not written to XML and are rebuilt from the
	/// strings whenever a requested level falls outside them.
	/// </summary>
	[XmlIgnore]
	public int[] price;

	[XmlIgnore]
	public float[] itemValue;
	
	/// <summary>
	/// Empty caches make the first getItemValue or getItemPrice call parse the strings, since level
	/// 0 is already outside a zero-length array.
	/// </summary>
	public BikeItem()
	{
		Name = string.Empty;
		this.price = new int[0];
		this.itemValue = new float[0];
		currentLevel = 0;
	}
	
	/// <summary>
	/// Returns the entry at currentLevel, e.g. "1,1.5,2" at level 1 gives 1.5. Gives
	/// NegativeInfinity for a missing or empty string or a level past the table. The cache is
	/// reparsed only when currentLevel falls outside it.
	/// </summary>
	public float getItemValue()
	{
		float value = float.NegativeInfinity;
		if (!string.IsNullOrEmpty(this.strItemValue)) {
			string[] sValues = this.strItemValue.Split (',');
			if(itemValue == null || currentLevel >= itemValue.Length)
			{
				itemValue = new float[sValues.Length];
				if(sValues.Length > 0)
				{
					for (int i=0; i< sValues.Length; i++) {
						// Invariant culture keeps '.' as the decimal mark on any device, and an
						// entry that fails to parse is stored as 0.
						float.TryParse (sValues[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out itemValue[i]);
					}
					
					if(currentLevel < itemValue.Length)
					{
						value = itemValue[currentLevel];
						
					}
				}else{
					float.TryParse (strItemValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out itemValue[0]);
				}
			}
			else{
				value = itemValue[currentLevel];
			}
			
		}
		return value;
	}

	/// <summary>
	/// Works the same way as getItemValue but parses integers and returns int.MinValue when nothing
	/// is found. With strPriceValue '100,200' and currentLevel 2, the table is reparsed and
	/// int.MinValue returned.
	/// </summary>
	public int getItemPrice()
	{
		int value = int.MinValue;
		if (!string.IsNullOrEmpty(this.strPriceValue)) {
			string[] sValues = this.strPriceValue.Split (',');
			if(price == null || currentLevel >= price.Length)
			{
				if(sValues.Length > 0)
				{
					price = new int[sValues.Length];
					for (int i=0; i< sValues.Length; i++) {
						// int.TryParse uses the current culture and stores 0 for an entry it
						// cannot read.
						int.TryParse (sValues[i], out price[i]);
					}
					
					if(currentLevel < price.Length)
					{
						value = price[currentLevel];
						
					}
				}else
				{
					int.TryParse (this.strPriceValue, out price[0]);
				}
			}
			else{
				value = price[currentLevel];
			}
			
		}
		return value;
	}

	/// <summary>
	/// Reads the price at any given level without touching currentLevel. Caching and the not-found
	/// result follow the parameterless overload.
	/// </summary>
	public int getItemPrice(int level)
	{
		int value = int.MinValue;
		if (!string.IsNullOrEmpty(this.strPriceValue)) {
			string[] sValues = this.strPriceValue.Split (',');
			if(price == null || level >= price.Length)
			{
				if(sValues.Length > 0)
				{
					price = new int[sValues.Length];
					for (int i=0; i< sValues.Length; i++) {
						int.TryParse (sValues[i], out price[i]);
					}
					
					if(level < price.Length)
					{
						value = price[level];
						
					}
				}else
				{
					int.TryParse (this.strPriceValue, out price[0]);
				}
			}
			else{
				value = price[level];
			}
			
		}
		return value;
	}

	/// <summary>
	/// Copies only the name and the two source strings, keeping this item's currentLevel.
	/// </summary>
	public void Append(BikeItem rs)
	{
		this.Name = rs.Name;
		this.strPriceValue = rs.strPriceValue;
		this.strItemValue = rs.strItemValue;
	}

	/// <summary>
	/// Raises the level by one unless it has reached GameConst.MAX_BIKE_ITEM_LEVEL, so repeated
	/// calls stop at that cap.
	/// </summary>
	public void NextLevel(){
		if(this.currentLevel < GameConst.MAX_BIKE_ITEM_LEVEL){
			this.currentLevel ++;
		}
	}
}
