/*
 * Supplies a WPF binding that checks entered values against the data-annotation attributes on the
 * bound source property. The Binding subclass adds the shared ValidateWithDataAnnotations rule to
 * every instance and turns on validation error notification. The rule reads the
 * ValidationAttribute set of the resolved source property through reflection. It reports the
 * ErrorMessage of the first attribute whose IsValid rejects the value.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;

namespace UploadTool
{
    public class Binding : System.Windows.Data.Binding
    {
        /// <summary>
        /// Chains to the path constructor with null, so a parameterless binding gets the same
        /// culture, rule and notification setup.
        /// </summary>
        public Binding() : this(null)
        {
        }
        public Binding(string path) : base(path)
        {
            // Converters on this binding receive the UI culture rather than the binding's default
            // culture.
            ConverterCulture = CultureInfo.CurrentUICulture;
            ValidationRules.Add(ValidateWithDataAnnotations.Default);
            // Without this flag, a failed rule would not raise the Validation.Error attached event
            // on the target element.
            NotifyOnValidationError = true;
        }
    }
    public class ValidateWithDataAnnotations : ValidationRule
    {
        /// <summary>
        /// One shared instance serves every binding, so the rule must keep no per-binding state.
        /// </summary>
        public static ValidateWithDataAnnotations Default = new ValidateWithDataAnnotations();

        /// <summary>
        /// Only the overloads that receive an owner are supported, because the source property can
        /// only be found through the owner.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            throw new NotSupportedException();
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo, BindingExpressionBase owner)
        {
            if (owner is BindingExpression be)
            {
                // Finds the attributes by the runtime type of the resolved source and the resolved
                // property name, so a nested path like A.B checks B on the object A returns.
                foreach (var va in be.ResolvedSource.GetType().GetProperty(be.ResolvedSourcePropertyName).GetCustomAttributes<System.ComponentModel.DataAnnotations.ValidationAttribute>())
                {
                    // Stops at the first failing attribute, so only one error message is reported
                    // at a time.
                    if (!va.IsValid(value))
                        return new ValidationResult(false, va.ErrorMessage);
                }
            }

            return ValidationResult.ValidResult;
        }
        /// <summary>
        /// The group variant runs the same attribute lookup for each plain BindingExpression in the
        /// group, testing them all against the one value it receives.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo, BindingGroup owner)
        {
            foreach (var be in owner.BindingExpressions)
            {
                if (be is System.Windows.Data.BindingExpression)
                {
                    var bee = ((BindingExpression)be);
                    foreach (var va in bee.ResolvedSource.GetType().GetProperty(bee.ResolvedSourcePropertyName).GetCustomAttributes<System.ComponentModel.DataAnnotations.ValidationAttribute>())
                    {
                        if (!va.IsValid(value))
                            return new ValidationResult(false, va.ErrorMessage);
                    }
                }
            }

            return ValidationResult.ValidResult;
        }
    }
}
