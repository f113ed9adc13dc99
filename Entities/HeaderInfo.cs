namespace Entities
{
    /// <summary>
    /// Описывает общую информацию о протоколах (не зависящую от конкретного протокола)
    /// </summary>
    public class HeaderInfo
    {
        /// <summary>
        /// Carries the same four header fields as Protocol (tester, company, department, location),
        /// without being tied to any single protocol.
        /// </summary>
        private string testerName;

        /// <summary>
        /// Имя тестировщика
        /// </summary>
        public string TesterName
        {
            get { return testerName; }
            set { testerName = value; }
        }

        private string company;

        /// <summary>
        /// Название компании
        /// </summary>
        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        private string department;

        /// <summary>
        /// Департамент
        /// </summary>
        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        private string location;

        /// <summary>
        /// Помещение
        /// </summary>
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
    }
}
