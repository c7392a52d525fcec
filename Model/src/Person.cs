/*
 * A code and name pair, both set by the constructor.
 */
namespace Model
{
    public class Person
    {
        public Person(string code,string name)
        {
            this.Code=code;
            this.Name=name;
        }
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Joins code and name with a hyphen, so Code "01" and Name "X" give "01-X".
        /// </summary>
        public override string ToString()
        {

            return this.Code + "-" + this.Name;
        }
    }
}
