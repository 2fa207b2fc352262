namespace Melrotra.PatternBase
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    /// <summary>
    ///   Base class for view models which notify about property changes.
    /// </summary>
    [Serializable]
    public class NotifyPropertyChangedImplementation : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///   Creates the event arguments for the property the expression selects, e.g. x => x.Name.
        /// </summary>
        public static PropertyChangedEventArgs CreatePropertyChangedEventArgs<T>(Expression<Func<T, object>> propertyExpression)
        {
            return new PropertyChangedEventArgs(GetPropertyName(propertyExpression.Body));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected void OnPropertyChanged<TP>(Expression<Func<TP>> propertyExpression)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(GetPropertyName(propertyExpression.Body)));
        }

        private static string GetPropertyName(Expression body)
        {
            // Value type properties arrive boxed in a Convert node.
            var unary = body as UnaryExpression;
            if (unary != null)
            {
                body = unary.Operand;
            }

            return ((MemberExpression)body).Member.Name;
        }
    }
}
