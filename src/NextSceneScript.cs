/*
 * Runs a room-decoration shop with seven item categories: floor, wall, chair, table, flower, lamp
 * and phone. Each category has its own index field, right1 to right7, and a preview object whose
 * name ends in "Second". One shared addmoney price rises by 55 on each forward step and falls by
 * 55 on each backward step in any category, and is shown in TextAll[0], while TextAll[1] shows the
 * balance saved under "ItemCount". A Right method moves a preview, and the matching Set or Change
 * method places it, charging through Pay only on first purchase.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ralsanix;

public class NextSceneScript : MonoBehaviour
{
   /// <summary>
   /// Sprite lists indexed by the matching right field. Floors and Walls need at least five entries
   /// (indexes 0–4); Chairss, tabless and Phoness need four; Lampss and Flowersss need three. This
   /// holds when the inspector start indexes lie inside those ranges, because the Right methods
   /// stop stepping at those bounds.
   /// </summary>
   public Sprite[] Floors;
   public Sprite[] Walls;
   public Sprite[] Chairss;
   public Sprite[] tabless;
   public Sprite[] Phoness;
   public Sprite[] Lampss;
   public Sprite[] Flowersss;
   /// <summary>
   /// TextAll[0] shows the current price or the word "Open", and TextAll[1] shows the saved
   /// balance, so at least two entries must be assigned.
   /// </summary>
   public Text[] TextAll;
    void Start()
    {
         // Shows the inspector start value of addmoney before any step has changed it.
         TextAll[0].text = "" + addmoney;
         // PlayerPrefs.GetInt returns 0 when "ItemCount" was never saved, so a first run shows a
         // balance of 0.
         TextAll[1].text = "" + PlayerPrefs.GetInt("ItemCount");
    }
    public GameObject Text1;
   /// <summary>
   /// Current sprite index per category: right1 floor, right2 wall, right3 chair, right4 table,
   /// right5 flower, right6 lamp, right7 phone. Each index is also the suffix of that item's
   /// ownership key, so right3 = 2 reads and writes "NameChair2".
   /// </summary>
   public int right1;
   public int right2;
   public int right3;
   public int right4;
   public int right5;
   public int right6;
   public int right7;
    /// <summary>
    /// A single price shared by every category. Starting from 0, two forward floor steps and one
    /// forward wall step leave it at 165, and both the affordability checks and Pay use this
    /// combined total.
    /// </summary>
    public int addmoney;
    bool A =false;
    bool b =false;
    bool c =false;
    bool d =false;
    bool e=false;
    bool f=false;
    /// <summary>
    /// Subtracts the current price from the saved balance, shows the result and saves it. Every
    /// caller first checks ItemCount &gt;= addmoney, so with a balance of 200 and a price of 110
    /// the stored value becomes 90 and does not fall below zero through these calls.
    /// </summary>
    void Pay()
    {
        
        int balance = PlayerPrefs.GetInt("ItemCount");
        balance=balance-addmoney;
        Debug.Log("a"+ addmoney);
        TextAll[1].text = "" + balance;
        PlayerPrefs.SetInt("ItemCount", balance);
    }
    /// <summary>
    /// Steps the floor preview. Select 1 moves forward to at most index 4, Select 2 moves back to
    /// at least 0, and any other value does nothing. The price changes by 55 on every step that
    /// moves the index, so a step blocked at a bound changes neither the index nor the price.
    /// </summary>
    void Right(int Select)
    {
        if (Select == 1)
        {
            if (right1 < 4)
            {
                // The price is raised before the index, so the label matches the new item: right1
                // going from 0 to 1 with addmoney at 0 shows 55.
                addmoney = addmoney + 55;
                TextAll[0].text ="" + addmoney;
               
                right1++;
                Debug.Log("" + TextAll[0]);
                // Only the preview object changes here; the placed "Floor" sprite is set later by
                // FloorChange.
                GameObject.Find("FloorSecond").GetComponent<SpriteRenderer>().sprite = Floors[right1];
                // The buy button is enabled only when the saved balance covers the new total: with
                // a balance of 100 and a price of 110 it is disabled.
                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = false;

                }
                // An index already owned ("Name" + index saved as 1) overrides the price check.
                // The label reads "Open" and the button is enabled even when the balance is short.
                if (PlayerPrefs.GetInt("Name" + right1) == 1)
                {
                    Debug.Log("DoneFloor");
                     TextAll[0].text = "Open";
                     
                    GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = true;
                }
               

            }

        }
        if (Select == 2)
        {
            // At index 0 a backward step is ignored, so the price cannot be reduced below what the
            // floor steps have added.
            if (right1 > 0)
            {
                right1--;

                // Removes the same 55 that a forward step added, and then re-runs the
                // affordability and ownership checks for the new index.
                addmoney = addmoney - 55;
               TextAll[0].text = "" + addmoney;
                Debug.Log("" + 1);
                GameObject.Find("FloorSecond").GetComponent<SpriteRenderer>().sprite = Floors[right1];
                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = false;

                }
                if (PlayerPrefs.GetInt("Name" + right1) == 1)

                {
                    TextAll[0].text = "Open";
                    GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }
        }
    }
    /// <summary>
    /// Places the previewed floor. The "Floor" sprite is always set and the preview button
    /// disabled. The remaining steps run only if the balance covers the price: the label shows
    /// "Open", elnerex.click() runs, and an unowned index is charged once and marked owned.
    /// </summary>
    void FloorChange()
    {
        GameObject.Find("Floor").GetComponent<SpriteRenderer>().sprite = Floors[right1];
        GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = false;
        if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
        {
             TextAll[0].text = "Open";
            
            elnerex.click();
            // The ownership check sits inside the affordability branch, so an owned floor is only
            // re-labelled "Open" when the balance also covers the current total.
            if (PlayerPrefs.GetInt("Name" + right1) == 1)
            {
                return;
            }
               
            Pay();
            // Once this key is 1, a later FloorChange at the same index returns before Pay and
            // charges nothing, and Right shows that item as "Open".
            PlayerPrefs.SetInt("Name" + right1, 1);
        }
    }
    /// <summary>
    /// Places the previewed wall in the same way FloorChange places a floor, using Walls[right2]
    /// and the keys "Namewall" + index. Unlike the other placement methods, it makes no
    /// elnerex.click() call.
    /// </summary>
    void WallSet()
    {
        GameObject.Find("Wall").GetComponent<SpriteRenderer>().sprite = Walls[right2];
        GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = false;
        if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
        {
            TextAll[0].text = "Open";
           
            // An owned wall returns here, skipping both the charge and the key write.
            if (PlayerPrefs.GetInt("Namewall" + right2) == 1)
                return;
                Pay();
            PlayerPrefs.SetInt("Namewall" + right2, 1);
        }
    }
    /// <summary>
    /// Steps the wall preview the same way Right does, keeping right2 within 0–4 and reading
    /// "Namewall" keys to spot walls already bought.
    /// </summary>
    void RightWall(int Select)
    {
        if (Select == 1)
        {
            if (right2 < 4)
            {
                addmoney = addmoney + 55;
               TextAll[0].text = "" + addmoney;
               
                right2++;
                Debug.Log("" + TextAll[0]);

                // Index 4 is the last reachable wall, so Walls must hold at least five sprites or
                // this lookup fails.
                GameObject.Find("WallSecond").GetComponent<SpriteRenderer>().sprite = Walls[right2];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = false;

                }
                // An owned wall stays buyable as "Open" whatever the current balance.
                if (PlayerPrefs.GetInt("Namewall" + right2) == 1)
                {
                    Debug.Log("walltrue");
                     TextAll[0].text = "Open";
                     
                    GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = true;
                }

            
            }

          
         
        } 
        if (Select == 2)
        {
            if (right2 > 0)
            {
                right2--;

                // A backward step lowers the shared price by 55, whichever category added it
                // earlier.
                addmoney = addmoney - 55;
               TextAll[0].text = "" + addmoney;
               
                Debug.Log("" + 1);
                GameObject.Find("WallSecond").GetComponent<SpriteRenderer>().sprite = Walls[right2];




                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = false;

                }
                if (PlayerPrefs.GetInt("Namewall" + right2) == 1)
                {
                    Debug.Log("walltrue");
                    TextAll[0].text = "Open";
                     
                    GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }
           
        }

    }
    /// <summary>
    /// Places the previewed chair from Chairss[right3] onto "Chair", charging once per index under
    /// "NameChair" + index.
    /// </summary>
    void ChairSet()
    {
        GameObject.Find("Chair").GetComponent<SpriteRenderer>().sprite = Chairss[right3];
        GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = false;
        if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
        {
            TextAll[0].text = "Open";
           
            elnerex.click();
            if (PlayerPrefs.GetInt("NameChair" + right3) == 1)
                return;
                Pay();
            PlayerPrefs.SetInt("NameChair" + right3, 1);
        }
    }
    /// <summary>
    /// Steps the chair preview within indexes 0–3: the forward step is refused once right3 reaches
    /// 3.
    /// </summary>
    void RightChair(int Select)
    {
        if (Select == 1)
        {
            if (right3 < 3)
            {
                addmoney = addmoney + 55;
               TextAll[0].text ="" + addmoney;
               
                right3++;
                Debug.Log("" + TextAll[0]);

                GameObject.Find("ChairSecond").GetComponent<SpriteRenderer>().sprite = Chairss[right3];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = false;

                }
                // An owned chair overrides the affordability result set just above it.
                if (PlayerPrefs.GetInt("NameChair" + right3) == 1)
                {
                   TextAll[0].text = "Open";
                     
                    GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }
          
        } 
        if (Select == 2)
        {
            if (right3 > 0)
            {
                right3--;

                // The price drops by 55 together with the index, keeping each chair step worth 55
                // both ways.
                addmoney = addmoney - 55;
               TextAll[0].text = "" + addmoney;
              
                Debug.Log("" + 1);
                GameObject.Find("ChairSecond").GetComponent<SpriteRenderer>().sprite = Chairss[right3];



                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = false;

                }
                if (PlayerPrefs.GetInt("NameChair" + right3) == 1)
                {
                    TextAll[0].text = "Open";
                    GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }
          
        }

    }
    /// <summary>
    /// Places the previewed table from tabless[right4] onto "Table", with pay-once ownership under
    /// "NameTable" + index.
    /// </summary>
    void TableSet()
    {
        GameObject.Find("Table").GetComponent<SpriteRenderer>().sprite = tabless[right4];
        GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = false;
        if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
        {
             TextAll[0].text = "Open";
            
            elnerex.click();
            if (PlayerPrefs.GetInt("NameTable" + right4) == 1)
                return;
                Pay();
            PlayerPrefs.SetInt("NameTable" + right4, 1);
        }
    }
    /// <summary>
    /// Steps the table preview within indexes 0–3, using "NameTable" keys for the owned check.
    /// </summary>
    void RightTable(int Select)
    {
        if (Select == 1)
        {
            if (right4 < 3)
            {
                addmoney = addmoney + 55;
               TextAll[0].text = "" + addmoney;
               
                right4++;
                Debug.Log("" + TextAll[0]);

                GameObject.Find("TableSecond").GetComponent<SpriteRenderer>().sprite = tabless[right4];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = false;

                }
                // The owned check runs after the price check, so its "Open" label and enabled
                // button win.
                if (PlayerPrefs.GetInt("NameTable" + right4) == 1)
                {
                   TextAll[0].text = "Open";
                     
                    GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = true;
                }

            }
          
         
        }
        if (Select == 2)
        {
            if (right4 > 0)
            {
                right4--;

                // Each backward table step undoes 55 of the shared price.
                addmoney = addmoney - 55;
               TextAll[0].text = "" + addmoney;
                
                Debug.Log("" + 1);
                GameObject.Find("TableSecond").GetComponent<SpriteRenderer>().sprite = tabless[right4];



                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = false;

                }
                if (PlayerPrefs.GetInt("NameTable" + right4) == 1)
                {
                   TextAll[0].text = "Open";
                    
                    GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }
           
        }

    }
    /// <summary>
    /// Places the previewed flower from Flowersss[right5] onto "Flower", charging once under
    /// "NameFlower" + index.
    /// </summary>
    void FlowerSet()
    {
        GameObject.Find("Flower").GetComponent<SpriteRenderer>().sprite = Flowersss[right5];
        GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = false;
        if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
        {
            TextAll[0].text = "Open";
            
            elnerex.click();
            if (PlayerPrefs.GetInt("NameFlower" + right5) == 1)
                return;
            Pay();
            PlayerPrefs.SetInt("NameFlower" + right5, 1);
        }
    }
    /// <summary>
    /// Steps the flower preview within indexes 0–2: right5 stops at 2, so three sprites are enough.
    /// </summary>
    void RightFlower(int Select)
    {
        if (Select == 1)
        {
            if (right5 < 2)
            {
                addmoney = addmoney + 55;
               TextAll[0].text = "" + addmoney;
                
                right5++;
                Debug.Log("" + TextAll[0]);

                GameObject.Find("FlowerSecond").GetComponent<SpriteRenderer>().sprite = Flowersss[right5];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = false;

                }
                // A flower already bought is labelled "Open" and can be placed again at no charge.
                if (PlayerPrefs.GetInt("NameFlower" + right5) == 1)
                {
                   TextAll[0].text = "Open";
                     
                    GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = true;
                }

            }
          
         
        }
        if (Select == 2)
        {
            // Backward steps end at index 0, leaving the price unchanged there.
            if (right5 >0)
            {
                right5--;

                addmoney = addmoney - 55;
               TextAll[0].text ="" + addmoney;
               
                Debug.Log("" + 1);
                GameObject.Find("FlowerSecond").GetComponent<SpriteRenderer>().sprite = Flowersss[right5];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = false;

                }
                if (PlayerPrefs.GetInt("NameFlower" + right5) == 1)
                {
                    TextAll[0].text = "Open";
                    
                    GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }
        }

           
        
    }
    /// <summary>
    /// Places the previewed lamp from Lampss[right6] onto "Lamp", with ownership stored under
    /// "NameLamp" + index.
    /// </summary>
    void LampSet()
    {
        GameObject.Find("Lamp").GetComponent<SpriteRenderer>().sprite = Lampss[right6];
        GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = false;
        if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
        {
             TextAll[0].text = "Open";
            
            elnerex.click();

            // An owned lamp returns before Pay, so placing it again costs nothing.
            if (PlayerPrefs.GetInt("NameLamp" + right6) == 1)
                return;
                Pay();
            PlayerPrefs.SetInt("NameLamp" + right6, 1);
        }
    }
    /// <summary>
    /// Steps the lamp preview within indexes 0–2, with the same price and ownership rules as the
    /// other categories.
    /// </summary>
    void RightLamp(int Select)
    {
        if (Select == 1)
        {
            if (right6 < 2)
            {
                addmoney = addmoney + 55;
              TextAll[0].text ="" + addmoney;
              
                right6++;
                Debug.Log("" + TextAll[0]);

                GameObject.Find("LampSecond").GetComponent<SpriteRenderer>().sprite = Lampss[right6];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = false;

                }
                // The ownership key for the new index decides whether the label shows "Open"
                // instead of the price.
                if (PlayerPrefs.GetInt("NameLamp" + right6) == 1)
                {
                   TextAll[0].text = "Open";
                     
                    GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = true;
                }

            }
          
         
        }
        if (Select == 2)
        {
            if (right6 >0)
            {
                right6--;

                addmoney = addmoney - 55;
               TextAll[0].text ="" + addmoney;
              
                Debug.Log("" + 1);
                GameObject.Find("LampSecond").GetComponent<SpriteRenderer>().sprite = Lampss[right6];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = false;

                }
                if (PlayerPrefs.GetInt("NameLamp" + right6) == 1)
                {
                    TextAll[0].text = "Open";
                    
                    GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }




         
        }

    }
    /// <summary>
    /// Places the previewed phone from Phoness[right7] onto "Phone", charging once under
    /// "NamePhone" + index.
    /// </summary>
    void PhoneSet()
    {
        GameObject.Find("Phone").GetComponent<SpriteRenderer>().sprite = Phoness[right7];
        GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = false;
        if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
        {
             TextAll[0].text = "Open";
            
            elnerex.click();
            if (PlayerPrefs.GetInt("NamePhone" + right7) == 1)
                return;
                Pay();
            PlayerPrefs.SetInt("NamePhone" + right7, 1);
        }
        
    }
    /// <summary>
    /// Steps the phone preview within indexes 0–3: forward steps stop at right7 = 3.
    /// </summary>
    void RightPhone(int Select)
    {
        if (Select == 1)
        {
            if (right7 < 3)
            {
                addmoney = addmoney + 55;
               TextAll[0].text = "" + addmoney;
               
                right7++;
                Debug.Log("" + TextAll[0]);

                GameObject.Find("PhoneSecond").GetComponent<SpriteRenderer>().sprite = Phoness[right7];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = false;

                }
                // An owned phone re-enables the button even when the balance is below the total.
                if (PlayerPrefs.GetInt("NamePhone" + right7) == 1)
                {
                   TextAll[0].text = "Open";
                    
                    GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }
          
        }
        if (Select == 2)
        {
            if (right7 > 0)
            {
                right7--;

                // Takes 55 off the shared price to match the backward phone step.
                addmoney = addmoney - 55;
              TextAll[0].text = "" + addmoney;
              
                Debug.Log("" + 1);
                GameObject.Find("PhoneSecond").GetComponent<SpriteRenderer>().sprite = Phoness[right7];





                if (PlayerPrefs.GetInt("ItemCount") >= addmoney)
                {
                    Debug.Log("Done");
                    GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = true;
                }
                else
                {
                    GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = false;

                }
                if (PlayerPrefs.GetInt("NamePhone" + right7) == 1)
                {
                     TextAll[0].text = "Open";
                     
                    GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = true;
                }
            }
          
         

        }

    }
    // Update is called once per frame
    void Update()
    {

    }
}
