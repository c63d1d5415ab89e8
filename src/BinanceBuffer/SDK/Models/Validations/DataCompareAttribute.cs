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

    protected override ValidationResult IsValid(object value1, ValidationContext validationContext) {
        if (value1 == null) return ValidationResult.Success;

        var value2 = validationContext.ObjectType
            .GetProperty(CompareToFieldName)?.GetValue(validationContext.ObjectInstance, null);
        if (value2 == null) return ValidationResult.Success;

        if (value1.GetType() == typeof(DateTimeOffset)) {
            var value_1 = (DateTimeOffset)value1;
            var value_2 = (DateTimeOffset)value2;

            switch (ComparisonOperator) {
                case ValueComparison.IsLessThan:
                    if (value_1 < value_2) {
                        return ValidationResult.Success;
                    } return new ValidationResult(ErrorMessage);

                case ValueComparison.IsGreaterThan:
                    if (value_1 > value_2) {
                        return ValidationResult.Success;
                    } return new ValidationResult(ErrorMessage);
            }
        }

        return new ValidationResult("Unknown value type");
    }
}
