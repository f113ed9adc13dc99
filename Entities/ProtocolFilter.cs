namespace Entities
{
    /// <summary>
    /// Фильтр работы с базой данных. Не входит в Protocol, потому что не проходит через WCF 
    /// (Содержит методы)
    /// </summary>
    public class ProtocolFilter
    {
        /// <summary>
        /// Включен ли фильтр
        /// </summary>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Фильтр по Серийному номеру расходомера
        /// </summary>
        public string ProductSN { get; set; }
        /// <summary>
        /// Фильтр по серийному номеру стенда
        /// </summary>
        public string VerificationDeviceSN { get; set; }
        /// <summary>
        /// Фильтр по серийному номеру электроники расходомера
        /// </summary>
        public string ElectronicsSN { get; set; }
        /// <summary>
        /// Фильтр по метке установки
        /// </summary>
        public string CustomerTag { get; set; }

        /// <summary>
        /// Указывает, имеет ли фильтр значения
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // True when every criterion is null or empty. IsEnabled is not considered here, so an
            // enabled filter can still be empty.
            return string.IsNullOrEmpty(ProductSN) && string.IsNullOrEmpty(VerificationDeviceSN) && string.IsNullOrEmpty(ElectronicsSN) &&
                string.IsNullOrEmpty(CustomerTag);
        }
    }
}
