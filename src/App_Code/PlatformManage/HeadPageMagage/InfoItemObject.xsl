<?xml version="1.0" encoding="utf-8"?>
<!-- 信息中心栏目列表：每个栏目一项，Parameter 为栏目ID -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" />
  <xsl:template match="/Directories">
    <Items Title="信息中心">
      <xsl:for-each select="Directory">
        <Item Title="{@Title}" Parameter="{@ID}" />
      </xsl:for-each>
    </Items>
  </xsl:template>
</xsl:stylesheet>
