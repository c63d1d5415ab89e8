/*
 * Validates a property by comparing it with a sibling property found by name through reflection,
 * passing when either side is null and otherwise comparing DateTimeOffset values strictly.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Server.Syverex.BinanceBuffer.SDK.Enums;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Validations;

/// <summary>
/// Кастомный аттрибут для проверки указанного поля на больше/меньше указанного в аргументе
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class DataCompareAttribute : ValidationAttribute {
    /// <summary>
    /// Имя поля для сравнения
    /// </summary>
    private string CompareToFieldName { get; set; }
    /// <summary>
    /// Оператор сравнения
    /// </summary>
    private ValueComparison ComparisonOperator { get; set; }

    public DataCompareAttribute(string compareToFieldName, ValueComparison comparisonOperator) {
        CompareToFieldName = compareToFieldName;
        ComparisonOperator = comparisonOperator;
    }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext) {
        // A null value passes, so an unset nullable date never fails here.
        if (value == null) return ValidationResult.Success;

        // If no property has that name, the null-conditional yields null and the check passes
        // below.
        var compareToValue = validationContext.ObjectType
            .GetProperty(CompareToFieldName)?.GetValue(validationContext.ObjectInstance, null);
        if (compareToValue == null) return ValidationResult.Success;

        // A set DateTimeOffset? boxes as a plain DateTimeOffset, so nullable dates match; any
        // other type reaches the final error.
        if (value.GetType() == typeof(DateTimeOffset)) {
            var date = (DateTimeOffset)value;
            // The sibling must also hold a DateTimeOffset, otherwise this unboxing cast throws.
            var compareToDate = (DateTimeOffset)compareToValue;

            switch (ComparisonOperator) {
                case ValueComparison.IsLessThan:
                    // Strict comparison: equal From and To fail both checks.
                    if (date < compareToDate) {
                        return ValidationResult.Success;
                    } return new ValidationResult(ErrorMessage);

                case ValueComparison.IsGreaterThan:
                    if (date > compareToDate) {
                        return ValidationResult.Success;
                    } return new ValidationResult(ErrorMessage);
            }
        }

        return new ValidationResult("Unknown value type");
    }
}
