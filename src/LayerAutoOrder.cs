/*
 * On Awake, gives the direct children of this object consecutive sorting orders, starting from a
 * serialized value and walking them first-to-last or last-to-first. A child's SortingGroup takes
 * the order if it has one, otherwise its Renderer does; children with neither are skipped and use
 * up no number.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class LayerAutoOrder : MonoBehaviour
{
    enum Order { Ascending, Descending }
    enum Start { First, Last }

    [SerializeField] private Order _order;
    [SerializeField] private Start _startFrom;
    [SerializeField] private int _startOrder;

    void Awake()
    {
        UpdateOrder();
    }

    void UpdateOrder()
    {
        int order = _startOrder;
        switch (_startFrom)
        {
            case Start.Last:
                for (int i = transform.childCount - 1; i >= 0; i--) order = SetOrder(i, order);
                break;
            default:
                for (int i = 0, c = transform.childCount; i < c; i++) order = SetOrder(i, order);
                break;
        }
    }

    int SetOrder(int indexChild, int order)
    {
        Transform child = transform.GetChild(indexChild);
        SortingGroup grp = child.GetComponent<SortingGroup>();
        if (grp)
        {
            grp.sortingOrder = order;
            return Increment(order);
        }
        Renderer rdr = child.GetComponent<Renderer>();
        if (rdr)
        {
            rdr.sortingOrder = order;
            return Increment(order);
        }
        return order;
    }

    /// <summary>
    /// Ascending adds one and Descending subtracts one, e.g. start 5, descending, over three
    /// rendered children gives 5, 4, 3.
    /// </summary>
    int Increment(int order)
    {
        switch (_order)
        {
            case Order.Ascending: return ++order;
            default: return --order;
        }
    }
}
