/*
 * Returns the PropertyInfo that a lambda such as x => x.Name reads. A field makes the PropertyInfo
 * cast throw. A boxing lambda such as x => (object)x.Id is not a member access and throws
 * InvalidOperationException.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Brivevan.Common.Utilities.Reflection
{
    public static class PropertyUtilities<T>
    {
        public static PropertyInfo GetProperty<TValue>(Expression<Func<T, TValue>> selector)
        {
            Expression body = selector;
            if (body is LambdaExpression)
            {
                body = ((LambdaExpression)body).Body;
            }
            switch (body.NodeType)
            {
                case ExpressionType.MemberAccess:
                    return (PropertyInfo)((MemberExpression)body).Member;

                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
