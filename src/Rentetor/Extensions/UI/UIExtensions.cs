/*
 * Adds an extension that sets a Button's interactable flag through a method call.
 */
using Rentetor.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Rentetor.Extensions.UI
{
    public static class UIExtensions
    {
        public static void SetInteractable(this Button button, bool interactable)
        {
            button.interactable = interactable;
        }
    }
}
