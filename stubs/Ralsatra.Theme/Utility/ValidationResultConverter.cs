// Stand-in for the theme's validation result converter (outside code that cannot be had). No WPF type: runs under Mono.
namespace Ralsatra.Theme.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Turns validation results into message items.
    /// </summary>
    public static class ValidationResultConverter
    {
        /// <summary>
        /// Gets one item per result: its message as text (translated when it is a RalsatraMessageBase).
        /// </summary>
        public static IEnumerable<MessageItem> ConvertToMessageItems(ValidationResults validationResults)
        {
            return validationResults.Select(result => new MessageItem(
                result.Message is RalsatraMessageBase message ? message.ToStringUI() : Convert.ToString(result.Message))).ToList();
        }
    }
}
