/// <summary>
/// Byte-backed; explicit values leave 4, 7 and 8 unnamed, and out_of_ruby ends at 14.
/// </summary>
public enum TJEvents : byte
{
    none,

    abandon_in_app_purchase,
    achievement,
    app_launch,    
    insufficient_currency_to_purchase = 5,
    in_app_purchase,    
    level_up = 9,

    not_enought,
    daily_bonus,
    friend_visit,
    shop_repaired,
    out_of_ruby // Кончились рубины
}
