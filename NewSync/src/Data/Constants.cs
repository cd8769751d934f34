/*
 * Integer codes named Nkld, Check, Rashod, Prihod, Spisanie, Pereozenka and Razbivka.
 */
namespace NewSync.Data
{
    public class Constants
    {
        public const int Nkld = 2;
        public const int Check = 3;
        public const int Rashod = 4;
        public const int Prihod = 5;
        public const int Spisanie = 9; 
        public const int Pereozenka  = 10;
        public const int Razbivka = 12;
    }
}
