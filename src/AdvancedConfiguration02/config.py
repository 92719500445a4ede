PageAppearance = Object(
    Color=Object(Background="White", Foreground="Black"),
    Font=Object(Name="Meiryo", Size=12))
