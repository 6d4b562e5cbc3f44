// Stand-in for the game maker's in-app purchase manager, which is not in these sources: it holds
// the store's two product ids and, on a paid purchase of the first, unlocks all levels.
using Prime31;

public class IntegerInApps
{
    public static readonly IntegerInApps Instance = new IntegerInApps();
    public readonly string[] allSkus = { "unlock_all_levels", "second_product" };

    IntegerInApps()
    {
        GoogleIAB.purchaseSucceededEvent += sku => { if (sku == allSkus[0]) Store.obj.UnlockAllLevels(); };
    }
}
