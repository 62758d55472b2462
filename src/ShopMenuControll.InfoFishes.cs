/*
 * Shows shop hints about which skill upgrades and skins the player can afford. Both methods get
 * the money amount by parsing the text of a TextMesh, and get skill levels and price strings from
 * the SkillLevelManager on the same GameObject. SetShopInfoFishes checks eight skill slots and
 * turns a per-slot indicator on or off. It then sets a net count badge and a vendor badge based on
 * money / 1500. As its last step it calls BuyBtnUpdateFishInfo. That method takes only the slot
 * chosen by focusBtnNym and labels the buy button with how many successive levels the money
 * covers.
 */
using UnityEngine;

public partial class ShopMenuControll : MonoBehaviour
{
	/// <summary>
	/// For the slot chosen by focusBtnNym (0 to 7), reads that skill's level and up to five prices
	/// starting at that level. It then shows buyFishGo with a count of affordable successive
	/// levels, or hides it. A focusBtnNym outside 0 to 7 leaves lvl and every price at 0, so only
	/// the money and max-level tests decide what is shown.
	/// </summary>
	public virtual void BuyBtnUpdateFishInfo ( )
	{
		// z is used only in the activeSelf comparison below, so that test means the max-level info
		// object is not active.
		bool z = true        ;
		// Money is read back from the displayed text rather than a stored number. int.Parse throws
		// FormatException if the text is not a plain integer, and the method then stops before
		// touching any object.
		int money_int  = int.Parse ( ( ( TextMesh ) globalMoneyCount_txt.GetComponent ( typeof ( TextMesh ) ) ).text )   ;

		// A price whose index would go past 9 keeps this 0 and adds nothing to the cumulative sums
		// checked later.
		int price_1 = 0    ;
		int price_2 = 0    ;
		int price_3 = 0    ;
		int price_4 = 0    ;
		int price_5 = 0    ;
		
		string enoughlvls_str = null       ;
		
		// lvl stays 0 when focusBtnNym matches none of the branches below.
		int lvl = 0        ;
		
		
		// MonoBehaviour.print writes the chosen slot to the Unity console on every call.
		print ( "focusBtnNym:" + focusBtnNym )     ;
		
		// Each branch pairs one SkillLevelManager level field with one price array. Slot 0 pairs
		// with pricesStrings, slot 1 with pricesStrings2, and so on up to slot 7 with
		// pricesStrings8.
		if ( focusBtnNym == 0 )
		{
			lvl = ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).redLaserLvl  ;
			// The current level is used as an index only while it is 9 or below. A price list
			// shorter than the level throws here.
			if ( lvl <= 9 )
			price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings [ lvl ] ) ;
			
			// Example: at lvl 7, indices 7, 8 and 9 fill price_1 to price_3. Then lvl + 3 = 10
			// fails, so price_4 and price_5 stay 0.
			if ( lvl + 1 <= 9 )
			price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings [ lvl + 1 ] ) ;
			
			if ( lvl + 2 <= 9 )
			price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings [ lvl + 2 ] ) ;
			
			if ( lvl + 3 <= 9 )
			price_4 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings [ lvl + 3 ] ) ;
			
			if ( lvl + 4 <= 9 )
			price_5 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings [ lvl + 4 ] ) ;
			
		}
		
		// Same five guarded reads as slot 0, using blueSphereLvl into pricesStrings2.
		if ( focusBtnNym == 1 )
		{
			lvl = ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).blueSphereLvl  ;
			if ( lvl <= 9 )
			price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings2 [ lvl ] ) ;
			
			if ( lvl + 1 <= 9 )
			price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings2 [ lvl + 1 ] ) ;
			
			if ( lvl + 2 <= 9 )
			price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings2 [ lvl + 2 ] ) ;
			
			if ( lvl + 3 <= 9 )
			price_4 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings2 [ lvl + 3 ] ) ;
			
			if ( lvl + 4 <= 9 )
			price_5 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings2 [ lvl + 4 ] ) ;
			
		}
		
		// Slot 2 uses splashLvl with pricesStrings3.
		if ( focusBtnNym == 2 )
		{
			lvl = ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).splashLvl  ;
			if ( lvl <= 9 )
			price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings3 [ lvl ] ) ;
			
			if ( lvl + 1 <= 9 )
			price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings3 [ lvl + 1 ] ) ;
			
			if ( lvl + 2 <= 9 )
			price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings3 [ lvl + 2 ] ) ;
			
			if ( lvl + 3 <= 9 )
			price_4 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings3 [ lvl + 3 ] ) ;
			
			if ( lvl + 4 <= 9 )
			price_5 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings3 [ lvl + 4 ] ) ;
			
		}
		
		// Slot 3 uses shieldLvl with pricesStrings4.
		if ( focusBtnNym == 3 )
		{
			lvl = ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).shieldLvl  ;
			if ( lvl <= 9 )
			price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings4 [ lvl ] ) ;
			
			if ( lvl + 1 <= 9 )
			price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings4 [ lvl + 1 ] ) ;
			
			if ( lvl + 2 <= 9 )
			price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings4 [ lvl + 2 ] ) ;
			
			if ( lvl + 3 <= 9 )
			price_4 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings4 [ lvl + 3 ] ) ;
			
			if ( lvl + 4 <= 9 )
			price_5 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings4 [ lvl + 4 ] ) ;
			
		}
		
		// Slot 4 uses beamLvl with pricesStrings5.
		if ( focusBtnNym == 4 )
		{
			lvl = ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).beamLvl  ;
			if ( lvl <= 9 )
			price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings5 [ lvl ] ) ;
			
			if ( lvl + 1 <= 9 )
			price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings5 [ lvl + 1 ] ) ;
			
			if ( lvl + 2 <= 9 )
			price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings5 [ lvl + 2 ] ) ;
			
			if ( lvl + 3 <= 9 )
			price_4 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings5 [ lvl + 3 ] ) ;
			
			if ( lvl + 4 <= 9 )
			price_5 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings5 [ lvl + 4 ] ) ;
			
		}
		
		// Slot 5 uses cooldownLvl with pricesStrings6.
		if ( focusBtnNym == 5 )
		{
			lvl = ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).cooldownLvl  ;
			if ( lvl <= 9 )
			price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings6 [ lvl ] ) ;
			
			if ( lvl + 1 <= 9 )
			price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings6 [ lvl + 1 ] ) ;
			
			if ( lvl + 2 <= 9 )
			price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings6 [ lvl + 2 ] ) ;
			
			if ( lvl + 3 <= 9 )
			price_4 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings6 [ lvl + 3 ] ) ;
			
			if ( lvl + 4 <= 9 )
			price_5 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings6 [ lvl + 4 ] ) ;
			
		}
		
		// Slot 6 uses voidLvl with pricesStrings7.
		if ( focusBtnNym == 6 )
		{
			lvl = ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).voidLvl  ;
			if ( lvl <= 9 )
			price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings7 [ lvl ] ) ;
			
			if ( lvl + 1 <= 9 )
			price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings7 [ lvl + 1 ] ) ;
			
			if ( lvl + 2 <= 9 )
			price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings7 [ lvl + 2 ] ) ;
			
			if ( lvl + 3 <= 9 )
			price_4 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings7 [ lvl + 3 ] ) ;
			
			if ( lvl + 4 <= 9 )
			price_5 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings7 [ lvl + 4 ] ) ;
			
		}
		
		// Slot 7 uses explosionLvl with pricesStrings8, the last slot this method handles.
		if ( focusBtnNym == 7 )
		{
			lvl = ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).explosionLvl  ;
			if ( lvl <= 9 )
			price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings8 [ lvl ] ) ;
			
			if ( lvl + 1 <= 9 )
			price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings8 [ lvl + 1 ] ) ;
			
			if ( lvl + 2 <= 9 )
			price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings8 [ lvl + 2 ] ) ;
			
			if ( lvl + 3 <= 9 )
			price_4 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings8 [ lvl + 3 ] ) ;
			
			if ( lvl + 4 <= 9 )
			price_5 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings8 [ lvl + 4 ] ) ;
			
		}
		
		
		// Enters only when the next level is affordable and the max-level info is hidden. When lvl
		// is above 9, price_1 was never read and is 0, so the money test passes for any
		// non-negative amount.
		if ( ( money_int >= price_1 ) && ( maxlvlBtnInfo_go.activeSelf != z ) )
		{	

			// Each later test may overwrite this label, so the last one that passes wins. The sums
			// are the running cost of buying the levels in order.
			enoughlvls_str = "1"                 ;
			buyFishGo.SetActive ( true )         ;
			
			// The lvl + k <= 9 guards stop counting at index 9, even though later prices are 0 and
			// would not raise the sum. Example: money 500 with prices 100, 150, 200, 300 from lvl
			// 3 gives totals 100, 250, 450 and 750. The tests for "2" and "3" pass and "4" fails,
			// so the label reads "3".
			if ( lvl + 1 <= 9 && money_int >= price_2 + price_1 )
			enoughlvls_str = "2"                 ;
			
			if ( lvl + 2 <= 9 && money_int >= price_2 + price_1 + price_3 )
			enoughlvls_str = "3"                 ;
			
			if ( lvl + 3 <= 9 && money_int >= price_2 + price_1 + price_3 + price_4 )
			enoughlvls_str = "4"                 ;
			
			// Affording all five looked-up levels shows "4+" rather than "5".
			if ( lvl + 4 <= 9 && money_int >= price_2 + price_1 + price_3 + price_4 + price_5 )
			enoughlvls_str = "4+"                ;

			( ( TextMesh ) buyFishTxt.GetComponent ( typeof ( TextMesh ) ) ).text = enoughlvls_str ;
		}
		else
		{
			// Hides the button when the next level is too expensive or the max-level info is
			// active. buyFishTxt keeps whatever text it had.
			buyFishGo.SetActive ( false )   ;
		}		
	}
	
	
	/// <summary>
	/// Refreshes one indicator per skill slot, using indices 0 to 7 of locks_goa and
	/// infoFishes_goa, plus a summary badge and a vendor badge. All of them depend on the parsed
	/// money text. It finishes by refreshing the buy button through BuyBtnUpdateFishInfo. Both
	/// arrays need at least eight entries.
	/// </summary>
	public virtual void SetShopInfoFishes ( )
	{
		// Reused for both badges. GetComponentsInChildren returns Component[], which fits object[]
		// through array covariance, and each foreach casts the items back to TextMesh.
		object[] textmeshes       ;
		// Parsed once here and used for every slot and for the vendor badge. Non-integer text
		// throws before any indicator changes.
		int money_int  = int.Parse ( ( ( TextMesh )  globalMoneyCount_txt.GetComponent ( typeof ( TextMesh ) ) ).text )   ;
		
		int price_1        ;
		int price_2 = 0    ;
		int price_3 = 0    ;
		
		string enoughlvls_str = null       ;
		
		// A net tally: +1 for each unlocked slot whose next level is affordable and -1 for each
		// unlocked slot whose next level is not. Locked slots and slots above level 9 leave it
		// unchanged.
		int estimatedLvl = 0 ;
		// A null lock entry means the slot is treated as unlocked. UnityEngine.Object's overloaded
		// == also reports a destroyed object as null, so destroying the lock object has the same
		// effect here.
		if ( locks_goa [ 0 ] == null )
		{
			// At levels above 9 this block is skipped entirely. The slot's indicator then keeps
			// whatever active state it had before.
			if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).redLaserLvl <= 9 )
			{
				price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).redLaserLvl ] ) ;
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).redLaserLvl + 1 <= 9 )
				price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).redLaserLvl + 1 ] ) ;
				
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).redLaserLvl + 2 <= 9 )
				price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).redLaserLvl + 2 ] ) ;
				
				// Both this test and the next compare against the same price_1, so exactly one of
				// them runs for an unlocked slot.
				if ( money_int >= price_1 )
				{
					infoFishes_goa [ 0 ].SetActive ( true ) ;
					estimatedLvl ++ ;
				}
				
				if ( money_int < price_1 )
				{
					// Hiding an unaffordable slot also lowers the tally, so one affordable and one
					// unaffordable slot cancel out.
					infoFishes_goa [ 0 ].SetActive ( false ) ;
					estimatedLvl -- ;
				}
				
			}

			
		}
		else
			infoFishes_goa [ 0 ].SetActive ( false ) ;
		
		
		// Slot indices here match focusBtnNym values in BuyBtnUpdateFishInfo, so index 1 is
		// blueSphereLvl with pricesStrings2 in both methods.
		if ( locks_goa [ 1 ] == null )
		{
			if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).blueSphereLvl <= 9 )
			{
				price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings2 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).blueSphereLvl ] ) ;
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).blueSphereLvl + 1 <= 9 )
				price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings2 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).blueSphereLvl + 1 ] ) ;
				
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).blueSphereLvl + 2 <= 9 )
				price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings2 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).blueSphereLvl + 2 ] ) ;
			
				if ( money_int >= price_1 )
				{
					infoFishes_goa [ 1 ].SetActive ( true ) ;
					estimatedLvl ++ ;
				}
				
				if ( money_int < price_1 )
				{
					infoFishes_goa [ 1 ].SetActive ( false ) ;
					estimatedLvl -- ;
				}
			}
	
			
		}
		else
			infoFishes_goa [ 1 ].SetActive ( false ) ;
		
		
		// Slot 2, splashLvl with pricesStrings3, follows the same lock, level and money checks.
		if ( locks_goa [ 2 ] == null )
		{
			if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).splashLvl <= 9 )
			{
				price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings3 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).splashLvl ] ) ;
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).splashLvl + 1 <= 9 )
				price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings3 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).splashLvl + 1 ] ) ;
				
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).splashLvl + 2 <= 9 )
				price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings3 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).splashLvl + 2 ] ) ;
				
				if ( money_int >= price_1 )
				{
					infoFishes_goa [ 2 ].SetActive ( true ) ;
					estimatedLvl ++ ;
				}
				
				if ( money_int < price_1 )
				{
					infoFishes_goa [ 2 ].SetActive ( false ) ;
					estimatedLvl -- ;
				}

			}

			
		}
		else
			infoFishes_goa [ 2 ].SetActive ( false ) ;
		
		
		
		// Slot 3 checks shieldLvl against pricesStrings4.
		if ( locks_goa [ 3 ] == null )
		{
			if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).shieldLvl <= 9 )
			{
				price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings4 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).shieldLvl ] ) ;
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).shieldLvl + 1 <= 9 )
				price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings4 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).shieldLvl + 1 ] ) ;
				
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).shieldLvl + 2 <= 9 )
				price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings4 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).shieldLvl + 2 ] ) ;
				
				if ( money_int >= price_1 )
				{
					infoFishes_goa [ 3 ].SetActive ( true ) ;
					estimatedLvl ++ ;
				}
				
				if ( money_int < price_1 )
				{
					infoFishes_goa [ 3 ].SetActive ( false ) ;
					estimatedLvl -- ;
				}
			}

		}
		else
			infoFishes_goa [ 3 ].SetActive ( false ) ;
		
		
		// Slot 4 checks beamLvl against pricesStrings5.
		if ( locks_goa [ 4 ] == null )
		{
			if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).beamLvl <= 9 )
			{
				price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings5 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).beamLvl ] ) ;
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).beamLvl + 1 <= 9 )
				price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings5 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).beamLvl + 1 ] ) ;
				
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).beamLvl + 2 <= 9 )
				price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings5 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).beamLvl + 2 ] ) ;
				
				if ( money_int >= price_1 )
				{
					infoFishes_goa [ 4 ].SetActive ( true ) ;
					estimatedLvl ++ ;
				}
				
				if ( money_int < price_1 )
				{
					infoFishes_goa [ 4 ].SetActive ( false ) ;
					estimatedLvl -- ;
				}
			}

	
		}
		else
			infoFishes_goa [ 4 ].SetActive ( false ) ;			
		
		
		// Slot 5 checks cooldownLvl against pricesStrings6.
		if ( locks_goa [ 5 ] == null )
		{
			if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).cooldownLvl <= 9 )
			{
				price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings6 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).cooldownLvl ] ) ;
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).cooldownLvl + 1 <= 9 )
				price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings6 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).cooldownLvl + 1 ] ) ;
				
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).cooldownLvl + 2 <= 9 )
				price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings6 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).cooldownLvl + 2 ] ) ;
				
				if ( money_int >= price_1 )
				{
					infoFishes_goa [ 5 ].SetActive ( true ) ;
					estimatedLvl ++ ;
				}
				
				if ( money_int < price_1 )
				{
					infoFishes_goa [ 5 ].SetActive ( false ) ;
					estimatedLvl -- ;
				}
			}

			
		}
		else
			infoFishes_goa [ 5 ].SetActive ( false ) ;
			
		
		
		// Slot 6 checks voidLvl against pricesStrings7.
		if ( locks_goa [ 6 ] == null )
		{
			if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).voidLvl <= 9 )
			{
				price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings7 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).voidLvl ] ) ;
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).voidLvl + 1 <= 9 )
				price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings7 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).voidLvl + 1 ] ) ;
				
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).voidLvl + 2 <= 9 )
				price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings7 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).voidLvl + 2 ] ) ;
				
				if ( money_int >= price_1 )
				{
					infoFishes_goa [ 6 ].SetActive ( true ) ;
					estimatedLvl ++ ;
				}
				
				if ( money_int < price_1 )
				{
					infoFishes_goa [ 6 ].SetActive ( false ) ;
					estimatedLvl -- ;
				}
			}

			
		}
		else
			infoFishes_goa [ 6 ].SetActive ( false ) ;
		
		
		// Slot 7 checks explosionLvl against pricesStrings8, the last entry read from locks_goa
		// and infoFishes_goa.
		if ( locks_goa [ 7 ] == null )
		{
			if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).explosionLvl <= 9 )
			{
				price_1 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings8 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).explosionLvl ] ) ;
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).explosionLvl + 1 <= 9 )
				price_2 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings8 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).explosionLvl + 1 ] ) ;
				
				if ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).explosionLvl + 2 <= 9 )
				price_3 = int.Parse ( ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).pricesStrings8 [ ( ( SkillLevelManager ) gameObject.GetComponent ( typeof ( SkillLevelManager ) ) ).explosionLvl + 2 ] ) ;
				
				if ( money_int >= price_1 )
				{
					infoFishes_goa [ 7 ].SetActive ( true ) ;
					estimatedLvl ++ ;
				}
					
				
				if ( money_int < price_1 )
				{
					infoFishes_goa [ 7 ].SetActive ( false ) ;
					estimatedLvl -- ;
				}
			}

			
		}
		else
			infoFishes_goa [ 7 ].SetActive ( false ) ;

		
		// Example: six unlocked slots with four affordable and two not give 4 - 2 = 2, and the
		// badge shows 2. Three affordable and three not give 0, and the badge hides.
		if(estimatedLvl > 0)
		{
			// The shake call on the next line runs on every refresh that finds a positive tally,
			// not only when the badge first appears.
			skillInfoFish_go.SetActive ( true ) ;
			( ( TransitionManager ) skillInfoFish_go.GetComponent ( typeof ( TransitionManager ) ) ).ShakeObjectLocal (skillInfoFish_go,0.15f,0.0045f) ;
			// Every TextMesh under the badge receives the same number as text.
			textmeshes = skillInfoFish_go.GetComponentsInChildren ( typeof ( TextMesh ) )     ;
			
			foreach ( TextMesh tx in textmeshes )
			tx.text = estimatedLvl + string.Empty        ;
		}
		else
			skillInfoFish_go.SetActive ( false ) ;
			
			
		// The vendor badge is only evaluated while lockSkinsShop is null, which again includes a
		// destroyed object.
		if(lockSkinsShop == null)
		{
			// Integer division: 3200 / 1500 = 2, and any amount below 1500 gives 0, which takes
			// the else branch.
			int boughtSkins = money_int/1500                                           ;
			
			if(boughtSkins >= 1)
			{
				vendorInfoFish_go.SetActive ( true ) ;
				( ( TransitionManager ) vendorInfoFish_go.GetComponent ( typeof ( TransitionManager ) ) ).ShakeObjectLocal (vendorInfoFish_go,0.15f,0.0045f) ;
				textmeshes               = vendorInfoFish_go.GetComponentsInChildren ( typeof ( TextMesh ) )     ;
				
				foreach ( TextMesh tx in textmeshes )
				tx.text = boughtSkins + string.Empty                                  ;
				
				// skpopVendorInfoFishs_go gets the same number, but this branch never changes
				// whether it is active.
				textmeshes               = skpopVendorInfoFishs_go.GetComponentsInChildren ( typeof ( TextMesh ) )     ;
				
				foreach ( TextMesh tx in textmeshes )
				tx.text = boughtSkins + string.Empty  ;
			}
			else
			{
				vendorInfoFish_go.SetActive ( false ) ;
				skpopVendorInfoFishs_go.SetActive ( false ) ;
			}
			
		}
		else
		{
			// While the skins shop lock exists, both vendor badges are hidden whatever the money.
			vendorInfoFish_go.SetActive ( false )         ;
			skpopVendorInfoFishs_go.SetActive ( false )   ;
		}
		
				
		// Runs last, so the buy label is recomputed after the indicators. It parses the money text
		// again rather than receiving money_int.
		BuyBtnUpdateFishInfo ( )     ;
		
	}
}
