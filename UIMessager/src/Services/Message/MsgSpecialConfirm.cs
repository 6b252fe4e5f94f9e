/*
 * Builds a confirmation dialog from a message, a variant caption and a list of variant items, and
 * returns the result of the button that closed it.
 */
namespace UIMessager.Services.Message
{
    using System.Collections.Generic;
    using System.Windows;
    using UIMessager.Forms;

    public static class MsgSpecialConfirm
    {
        public class ConfirmVariantType
        {
            public string VariantText { get; set; }
            public bool IsSelected { get; set; }

            public ConfirmVariantType(string variantText, bool isSelected = false)
            {
                VariantText = variantText;
                IsSelected = isSelected;
            }

            /// <summary>
            /// List controls that display an item through ToString show its variant text.
            /// </summary>
            public override string ToString()
            {
                return VariantText;
            }
        }


        public static MessageBoxResult Show(string MsgText, string VariantText, ref List<ConfirmVariantType> variants)
        {
            UserMessage UserMessage = new UserMessage(Properties.Resources.mConfirmnHeader, MsgText, VariantText, ref variants);
            // Focus is put on No before the modal loop starts, so the dialog opens with No
            // focused.
            UserMessage.BtnNo.Focus();
            UserMessage.ShowDialog();
            return UserMessage.Result;
        }
    }
}
