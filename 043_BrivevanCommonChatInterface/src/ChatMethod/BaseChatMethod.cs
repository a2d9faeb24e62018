/*
 * Describes one chat operation by the user it acts for and a request or event body. LogString
 * reflects over the body's public properties and prints only those that carry an XML attribute or
 * element name. Values listed in HiddenProperties are masked in that output. The static validation
 * helpers take a lambda such as () => _body.Target, so that a failed check can name the XML node
 * of that member in the ChatSocketException they throw with ChatError.InvalidRequest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Request;
using Brivevan.Common.Utilities.Collections;

namespace Brivevan.Common.Chat.Interface.ChatMethod
{
    public abstract class BaseChatMethod
    {
        public readonly string User;

        /// <summary>
        /// Kept only as object so that LogString can reflect over whatever concrete body type the
        /// subclass passed in.
        /// </summary>
        private readonly object _body;

        /// <summary>
        /// Example: a body with [XmlAttribute("target")] Target = "bob" and [XmlElement("text")]
        /// Text = null yields "target: bob". Entries are joined with ", " in the order that
        /// GetProperties returns them.
        /// </summary>
        public string LogString =>
            string.Join(", ", 
                _body.GetType().GetProperties()
                    .SelectWhereNotDefault(x =>
                    {
                        // An XmlAttribute name wins over an XmlElement name. A property with
                        // neither returns null, which marks it to be left out.
                        string xmlName = x.GetCustomAttributes(typeof(System.Xml.Serialization.XmlAttributeAttribute), true).OfType<System.Xml.Serialization.XmlAttributeAttribute>()
                                             .FirstOrDefault()?.AttributeName ??
                                         x.GetCustomAttributes(typeof(System.Xml.Serialization.XmlElementAttribute), true).OfType<System.Xml.Serialization.XmlElementAttribute>()
                                             .FirstOrDefault()?.ElementName;

                        if (string.IsNullOrEmpty(xmlName))
                            return null;

                        string value;

                        // Hidden properties are matched by PropertyInfo. The check comes before
                        // the null test, so a hidden property prints "[hidden]" even when its
                        // value is null.
                        if (HiddenProperties != null && HiddenProperties.Contains(x))
                        {
                            value = "[hidden]";
                        }
                        else
                        {
                            object propertyValue = x.GetValue(_body);
                            if (propertyValue == null)
                                return null;

                            value = propertyValue.ToString();
                        }

                        return $"{xmlName}: {value}";
                    })
            );

        public abstract string Name { get; }

        /// <summary>
        /// Null by default, so nothing is masked unless a subclass overrides this with its own
        /// list.
        /// </summary>
        protected virtual List<PropertyInfo> HiddenProperties { get; set; } = null;

        /// <summary>
        /// The cast requires the lambda body to be a plain member access. Any other expression
        /// shape throws InvalidCastException here rather than producing a message.
        /// </summary>
        private static string GetRequiredMessage<T>(Expression<Func<T>> expression)
        {
            var body = (MemberExpression)expression.Body;

            var xmlAttributeAttribute = body.Member.GetCustomAttributes(typeof(System.Xml.Serialization.XmlAttributeAttribute), true).OfType<System.Xml.Serialization.XmlAttributeAttribute>().FirstOrDefault();
            if (xmlAttributeAttribute != null)
                return $"Attribute \"{xmlAttributeAttribute.AttributeName}\" is required";

            var xmlElementAttribute = body.Member.GetCustomAttributes(typeof(System.Xml.Serialization.XmlElementAttribute), true).OfType<System.Xml.Serialization.XmlElementAttribute>().FirstOrDefault();
            if (xmlElementAttribute != null)
                return $"Element \"{xmlElementAttribute.ElementName}\" is required";

            return "Unknown XML node is required";
        }
        
        /// <summary>
        /// Shared rule for requests that name a chat instance: Target must be non-empty and Type
        /// must not be ChatType.None.
        /// </summary>
        protected static void ValidateChatInstanceRequest(ChatInstanceRequest chatInstanceRequest)
        {
            ValidateValueOrThrowException(() => chatInstanceRequest.Target);
            ValidateValueOrThrowException(() => chatInstanceRequest.Type, x => x != ChatType.None);
        }

        protected static void ValidateValueOrThrowException(Expression<Func<string>> getValue)
        {
            // Treats null and "" alike as missing.
            ValidateValueOrThrowException(getValue, x => !string.IsNullOrEmpty(x));
        }

        protected static void ValidateValueOrThrowException<T>(Expression<Func<T>> getValue, Func<T, bool> validate)
        {
            // The expression is compiled on every call and invoked to read the current value. That
            // value is cast to T and passed to validate, and a false result throws.
            if (!validate.Invoke((T) getValue.Compile().DynamicInvoke()))
                throw new ChatSocketException(GetRequiredMessage(getValue), ChatError.InvalidRequest);
        }

        /// <summary>
        /// Both arguments are required. A null user or body fails here, before any subclass
        /// constructor body runs.
        /// </summary>
        protected BaseChatMethod(string user, object body)
        {
            if (user == null)
                throw new ArgumentNullException(nameof(user));
            if (body == null)
                throw new ArgumentNullException(nameof(body));

            User = user;
            _body = body;
        }
    }
}
