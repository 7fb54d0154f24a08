<?xml version="1.0" encoding="utf-8"?>
<!-- Style library the LC forms load by the settings' style name (AppStyleProcedure, beside this assembly). Plainest form: the footer/title button colours and the control font; everything else keeps the forms' own look. -->
<styleLibrary>
  <styleSets>
    <styleSet name="Default">
      <componentStyles>
        <componentStyle name="Inbox Button">
          <properties>
            <property name="BackColor">86, 86, 86</property>
            <property name="ForeColor">White</property>
          </properties>
        </componentStyle>
        <componentStyle name="Inbox Control">
          <properties>
            <property name="Font">Microsoft Sans Serif, 8.25pt</property>
          </properties>
        </componentStyle>
      </componentStyles>
    </styleSet>
  </styleSets>
</styleLibrary>
