namespace DAO.Entity
{
    /// <summary>
    /// A stored event row.
    /// </summary>
    public class EventEntity
    {
        public int? Id;
        public int EndTime;
        public bool Eligible = true;

        public int? GetPrimaryKey()
        {
            return Id;
        }
    }
}
