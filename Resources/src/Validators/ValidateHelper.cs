using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Resources.Validators {
    /// <summary>
    /// Walks WPF element trees to find validation errors on TextBox, ComboBox and DatePicker
    /// bindings.
    /// </summary>
    public class ValidateHelper {
        public delegate bool HasErrorExternalCheck(DependencyObject obj);

        //Подпрограмма,которая Проходит по всему визуальному дереву и рекурсивно обходит всех потомков
        /// <summary>
        /// Проходит по всему визуальному дереву и рекурсивно обходит всех потомков
        /// </summary>
        /// <param name="obj">Элемент, который будет проверять</param>
        /// <param name="UpdateSource">Будет ли в этом проходе обновляться подключенный источник данных</param>
        /// <returns>есть ли ошибки</returns>
        public static bool HasErrors(DependencyObject obj, bool UpdateSource) {
            // A null element counts as error-free, so a failed lookup upstream reports no errors.
            bool bHasErrors = false;
            if (obj == null) return bHasErrors;
            Type type = obj.GetType(); //тип объекта
            BindingExpression be = null;  //будет источник и все правило
            bool bValidated = false; //Есть проверяемые привязки

            #region Проверяем, что это TextBox
            // Type equality is exact, so subclasses of these controls are treated as containers
            // and searched for children instead.
            if (type == typeof(TextBox)) {
                bValidated = true; //Есть проверяемые привязки

                //обновление источника это для того чтобы сразу увидеть ошибку привязки в момент выполнения операции нажатия кнопки Сохранить.
                //Если не обовить то ошибку выдаст, но на пользователя это может подействовать неудачно
                if (UpdateSource) be = ((TextBox)obj).GetBindingExpression(TextBox.TextProperty);
            }

            #region Проверяем, что это ComboBox
            else if (type == typeof(ComboBox)) {
                bValidated = true;

                if (UpdateSource) be = ((ComboBox)obj).GetBindingExpression(Selector.SelectedValueProperty);
            }
            #endregion

            #region Проверяем, что это DatePicker
            else if (type == typeof(DatePicker)) {
                bValidated = true;

                if (UpdateSource) be = ((DatePicker)obj).GetBindingExpression(DatePicker.SelectedDateProperty);
            }
            #endregion

            #region Определяем другие типы объектов
            else {
                //проходим по всем дочерним объектам
                foreach (Object obChild in LogicalTreeHelper.GetChildren(obj)) {
                    // Logical children can be plain objects such as strings; they become null here
                    // and are skipped by the null check in the recursive call.
                    DependencyObject obChildren = obChild as DependencyObject;               //дочерний объект, если не может быть приведен - будет null
                    bool bHaveError = HasErrors(obChildren, UpdateSource);  //проверяем этот объект на ошибки
                    // Every child is still visited after the first error, so all bindings are
                    // updated and marked.
                    bHasErrors = bHasErrors ? true : bHaveError;  //если есть хоть одна ошибка, не глобальная переменная тоже 
                }
            }
            #endregion

            //В ходе работы был (был - имеется ввиду раньше) Update привязки и ошибок привязки не 
            //было, но после обновления при повторном проходе
            //все же выявляется ошибка - необходимо её запомнить
            if (be != null || !(!bValidated || UpdateSource)) {
                //обновление BindingExpressionBase источника
                if (UpdateSource) be.UpdateSource();
                // The error state is read only after UpdateSource, so it reflects the value just
                // pushed.
                if (Validation.GetHasError(obj)) {
                    bHasErrors = true;
                }
            }
            #endregion

            return bHasErrors;
        }

        /// <summary>
        /// Checks one named element of type typeObjTarget. If the name is not found, the lookup
        /// yields null and the result is false.
        /// </summary>
        public static bool HasErrorsInTargetElement<typeObjTarget>(DependencyObject objContainer, string nameObjTarget, bool UpdateSource)
            where typeObjTarget : FrameworkElement {
            //Находим нужный визуальный объект
            DependencyObject objTarget = (DependencyObject)FindVisualChild<typeObjTarget>(objContainer, nameObjTarget);
            //Проверяем объект на ошибки
            return HasErrors(objTarget, UpdateSource);
        }

        /// <summary>
        /// Проверка на ошибки всех элементов
        /// </summary>
        public static bool HasErrorsInAllTargetElements<typeObjTarget>(DependencyObject objContainer, bool UpdateSource, HasErrorExternalCheck hasErrorExternalCheckMethod)
            where typeObjTarget : FrameworkElement {

            // Visual-tree walk that hands each typeObjTarget element to the caller's check and
            // does not descend into it. UpdateSource is only passed down and never used here.
            bool bHaveErrors = false;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(objContainer); i++) {
                DependencyObject child = VisualTreeHelper.GetChild(objContainer, i);
                if (child != null && child is typeObjTarget)
                    bHaveErrors |= hasErrorExternalCheckMethod(child);
                else {
                    bHaveErrors |= HasErrorsInAllTargetElements<typeObjTarget>(child, UpdateSource, hasErrorExternalCheckMethod);
                }
            }
            return bHaveErrors;
        }

        public static bool HasErrorsInAllTargetElements<typeObjTarget, typeObjInnerContainer>(DependencyObject objContainer, string nameObjInnerContainer, bool UpdateSource, HasErrorExternalCheck hasErrorExternalCheckMethod)
            where typeObjTarget : FrameworkElement where typeObjInnerContainer : FrameworkElement {

            bool bHaveErrors = false;
            // Missing inner container means nothing to check, so the result is false.
            typeObjInnerContainer objIncomerContainer = FindVisualChild<typeObjInnerContainer>(objContainer, nameObjInnerContainer);
            if (objIncomerContainer != null)
                bHaveErrors |= HasErrorsInAllTargetElements<typeObjTarget>(objIncomerContainer, UpdateSource, hasErrorExternalCheckMethod);
            return bHaveErrors;
        }

        /// <summary>
        /// Подпрограмма,которая Проходит по всему визуальному дереву и рекурсивно обходит всех потомков
        /// </summary>
        /// <param name="obj">Элемент, который будет проверять</param>
        /// <param name="UpdateSource">Будет ли в этом проходе обновляться подключенный источник данных</param>
        public static bool HasErrorsInDateTemplate(DependencyObject obj, bool UpdateSource) {
            // Visual-tree variant of HasErrors, for content built from templates, which the
            // logical-tree walk does not reach.
            bool bHasErrors = false;
            if (obj != null) {
                Type type = obj.GetType();
                //Проверяем, что это TextBox
                if (type == typeof(TextBox)) {
                    bHasErrors = HasErrors(obj as DependencyObject, UpdateSource);
                }
                    //Проверяем, что это ComboBox
                else if (type == typeof(ComboBox)) {
                    bHasErrors = HasErrors(obj as DependencyObject, UpdateSource);
                }
                    //Проверяем, что это DatePicker
                else if (type == typeof(DatePicker)) {
                    bHasErrors = HasErrors(obj as DependencyObject, UpdateSource);
                } else {
                    //Определяем количество визуальных объектов в данном элементе, рекурсивно проходим по внутренним элементам
                    for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++) {
                        //Получаем объект - потомок
                        DependencyObject childObj = VisualTreeHelper.GetChild(obj, i);
                        //Проверяем на ошибки
                        bool bHaveError = HasErrorsInDateTemplate(childObj, UpdateSource);
                        bHasErrors = bHasErrors ? true : bHaveError;
                    }
                }
            }
            return bHasErrors;
        }


        /// <summary>
        /// Рекурсивно ищет в визуальном дереве дочерний объект заданного типа и имени
        /// </summary>
        /// <typeparam name="typeObjTarget">Тип того, что ишем, например класс TextBox</typeparam>
        /// <param name="obj">Это то среди чего только что - контейнер</param>
        /// <param name="typeObjName">Имя объекта, который ищем</param>
        /// <returns>Найденный объект или null</returns>
        private static typeObjTarget FindVisualChild<typeObjTarget>(DependencyObject obj, string typeObjName)
            where typeObjTarget : FrameworkElement {
            //проходим по всем дочерним объектам
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++) {
                //Получаем объект - потомок
                DependencyObject childObj = VisualTreeHelper.GetChild(obj, i);

                //Проверяем на Null и наличие нужного Имени
                if (childObj != null && childObj is typeObjTarget) {
                    // Returns the first match in depth-first order. Subtrees under an element of
                    // the right type but wrong name are still searched.
                    typeObjTarget child = ((typeObjTarget)childObj);
                    if (child.Name == typeObjName) return (typeObjTarget)childObj;
                }

                //Виды для поиска по имени (которое определяем переменной typeObjName)
                //      child is TextBox
                //      child is ComboBox
                //      child is DatePicker
                //      и т.д.

                //Рекурсивный вызов как результат если объект нужен неймову - имени, то ничего нне ищем - а если не тот объект, то ищем рекурсивно глубже
                typeObjTarget childOfObj = FindVisualChild<typeObjTarget>(childObj, typeObjName);

                //При успешном поиске объекта возвращаем его
                if (childOfObj != null) return childOfObj;
            }
            return default(typeObjTarget);
        }

        /// <summary>
        /// Принудительно устанавливает ошибку валидации на привязку элемента
        /// </summary>
        /// <param name="obj">Объект для установки ошибки</param>
        /// <param name="errorText">Текст ошибки</param>
        public static void SetError(DependencyObject obj, string errorText) {
            // Marks an element's main binding invalid with the given text. Unlisted control types
            // and unbound elements are ignored.
            if (obj == null) return;
            Type type = obj.GetType();
            BindingExpression be = null;
            //Если это текстбокс
            if (type == typeof(TextBox)) {
                be = ((TextBox)obj).GetBindingExpression(TextBox.TextProperty);
            }
                //Если это комбобокс
            else if (type == typeof(ComboBox)) {
                be = ((ComboBox)obj).GetBindingExpression(Selector.SelectedValueProperty);
            }
                //Если это DatePicker
            else if (type == typeof(DatePicker)) {
                be = ((DatePicker)obj).GetBindingExpression(DatePicker.SelectedDateProperty);
            }
            //Если это TextBlock
            else if (type == typeof(TextBlock)) {
                // TextBlock is accepted here, though the error checks above never inspect it.
                be = ((TextBlock)obj).GetBindingExpression(TextBlock.TextProperty);
            }
            //Если нашли значит устанавливаем ошибку
            if (be != null) {
                FakeRule fr = new FakeRule();
                ValidationError validationError = new ValidationError(fr, be, errorText, null);
                // A manually marked error stays until the binding is validated again, for example
                // by HasErrors with UpdateSource set.
                Validation.MarkInvalid(be, validationError);
            }
        }
    }
}
