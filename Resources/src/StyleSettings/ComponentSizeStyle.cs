/*
 * Names three component sizes, Small, Medium and Big, with int values 0, 1 and 2.
 */
using System.Windows;
namespace Resources.StyleSettings
{
    public enum ComponentSizeStyle : int { Small, Medium, Big }
}
