/*
 * Sells one bundle of a single item type: on wake it fills in the icon, name, cost and count
 * labels, and each purchase loots the item count times when the scores cover the cost, then
 * charges the cost once and reports a "Buy Item" event.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyRes : MonoBehaviour
{
    public GameController gc;
    public Image imgRes;
    public Text txtRes,txtCount,txtCost;
    public ItemType itemt;
    public int count,cost;
    public string txt;
    public Text Journal;
    public Sprite sp;

    void Awake()
    {
        imgRes.sprite = sp;
        txtRes.text = ItemsSetup.Instance.GetName(itemt);
        txtCost.text = cost.ToString();
        txtCount.text = "x" + count.ToString();
        Journal.text = string.Empty;
    }

    public void exit()
    {
        Journal.text = string.Empty;
    }

    public void BuyR()
    {
        if (gc.scores >= cost)
        {
            for (int i = 0; i < count; i++)
            {
                // An item type already in the backpack is looted without checking inventory size;
                // only a type not yet held needs a free slot.
                if (!InventoryBackpack.Instance.itemsDictionary.ContainsKey(itemt))
                {
                    if (GameController.Instance.playerData.InventorySize >= GameController.Instance.playerData.InventoryMaxSize)
                    {
                        Journal.text = "Cant Buy. Inventory is Full";
                        // This return skips both the cost deduction and the event report.
                        return;
                    }
                    else
                    {
                        gc.LootTheItem(itemt);
                        Journal.text = string.Empty;
                    }
                }
                else
                {
                    gc.LootTheItem(itemt);
                    Journal.text = string.Empty;
                }
            }
            // Charged once per bundle: with count 5 and cost 10, five items arrive and scores drop
            // by 10.
            gc.scores -= cost;
            GameObject.Find("LANRIDORFlurry").GetComponent<LANRIDORFlurry>().pSetEventKeyVal("Buy Item", txt);
        }
    }
}
